// Stand-ins for IWshRuntimeLibrary.WshShell (Windows Script Host) and WindowsInput.InputSimulator.
// Both hand keystrokes to the Windows desktop, which is not here, so each keystroke goes to the
// program's standard output as it would be typed: characters as they are, Enter as a line break.
using System;
using System.Text.RegularExpressions;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        /// <summary>
        /// A character in braces, such as "{+}", is typed as itself.
        /// </summary>
        public void SendKeys(string keys)
        {
            Console.Out.Write(Regex.Replace(keys, @"\{(.)\}", "$1"));
            Console.Out.Flush();
        }
    }
}

namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        RETURN = 0x0D
    }
}

namespace WindowsInput
{
    public class InputSimulator
    {
        public KeyboardSimulator Keyboard { get; } = new KeyboardSimulator();
    }

    public class KeyboardSimulator
    {
        public KeyboardSimulator TextEntry(string text)
        {
            Console.Out.Write(text);
            Console.Out.Flush();
            return this;
        }

        /// <summary>
        /// RETURN is the only key that is pressed, and it is typed as a line break.
        /// </summary>
        public KeyboardSimulator KeyPress(Native.VirtualKeyCode keyCode)
        {
            Console.Out.WriteLine();
            Console.Out.Flush();
            return this;
        }
    }
}
