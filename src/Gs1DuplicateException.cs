/*
 * Thrown for a repeated AI; its message gets a fixed prefix.
 */
using System;

namespace LorreDor
{
    public class Gs1DuplicateException : Exception
    {
        public Gs1DuplicateException(string message) : base($"GS1 napaka: {message}")
        {
            
        }
    }
}
