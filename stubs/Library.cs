// Stand-in for the smaller classes of Microsoft.SmallBasic.Library, which no package registry serves.
// Written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        private static readonly Random random = new Random();

        /// <summary>A whole number from 1 to maxNumber.</summary>
        public static Primitive GetRandomNumber(Primitive maxNumber)
        {
            return random.Next(1, (int)maxNumber.Number + 1);
        }

        public static Primitive Remainder(Primitive dividend, Primitive divisor)
        {
            return Primitive.FromNumber(dividend.Number % divisor.Number);
        }
    }

    public static class Program
    {
        /// <summary>Waits for the given milliseconds while the window goes on painting.</summary>
        public static void Delay(Primitive milliSeconds)
        {
            var end = DateTime.Now.AddMilliseconds((double)milliSeconds.Number);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }
    }

    public static class Text
    {
        public static Primitive GetCharacterCode(Primitive character)
        {
            var text = character.ToString();
            return text.Length == 0 ? 0 : (int)text[0];
        }
    }

    public static class TextWindow
    {
        /// <summary>No text window is ever opened here, so there is nothing to pause for.</summary>
        public static void PauseIfVisible()
        {
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    /// <summary>Runs the program's input callbacks one at a time: input that comes while the program
    /// or a callback is busy waits in a queue for its turn.</summary>
    public static class SmallBasicApplication
    {
        private static readonly Queue<Action> pending = new Queue<Action>();
        private static bool busy;

        public static void BeginProgram()
        {
            busy = true;
        }

        /// <summary>Handles input until the graphics window is closed.</summary>
        public static void EndProgram()
        {
            busy = false;
            Post(null);
            GraphicsWindow.RunUntilClosed();
        }

        internal static void Post(Action callback)
        {
            if (callback != null)
            {
                pending.Enqueue(callback);
            }
            if (busy)
            {
                return;
            }
            busy = true;
            try
            {
                while (pending.Count > 0)
                {
                    pending.Dequeue()();
                }
            }
            finally
            {
                busy = false;
            }
        }
    }
}
