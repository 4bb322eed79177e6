/*
 * Plays a fixed melody through Console.Beep. Each Note pairs a Tone, whose value is a frequency in
 * hertz, with a Duration in milliseconds. Dallam builds a thirteen-note array, and Play sounds it
 * in order. Console.Beep blocks until each note ends, so the calling thread is held for the whole
 * tune.
 */
using System;
using System.Threading;

namespace TelveNo
{
     class ClassHang
    {
        /// <summary>
        /// REST is 0 so that Play can tell a pause apart; it must not reach Console.Beep, which
        /// accepts only 37 to 32767 hertz.
        /// </summary>
        public enum Tone
        {
            REST = 0,
            GbelowC = 196,
            A = 220,
            Asharp = 233,
            B = 247,
            C = 262,
            Csharp = 277,
            D = 294,
            Dsharp = 311,
            E = 330,
            F = 349,
            Fsharp = 370,
            G = 392,
            Gsharp = 415
        };

        /// <summary>
        /// Each value halves the one above it: 1600, 800, 400, 200 and 100 milliseconds.
        /// </summary>
        public enum Duration
        {
            WHOLE = 1600,
            HALF = WHOLE / 2,
            QUARTER = HALF / 2,
            EIGHTH = QUARTER / 2,
            SIXTEENTH = EIGHTH / 2
        };

        public struct Note
        {
            Tone toneVal;
            Duration durVal;
            public Note(Tone frequency, Duration time)
            {
                toneVal = frequency;
                durVal = time;
            }
            public Tone NoteTone { get { return toneVal; } }
            public Duration NoteDuration { get { return durVal; } }
        }

        public static void Dallam()
        {
            // Ten quarters of 400 ms and three halves of 800 ms make the tune last 6400 ms.
            ClassHang.Note[] tune = 
                {
                    new ClassHang.Note(Tone.B, Duration.QUARTER),
                    new ClassHang.Note(Tone.A, Duration.QUARTER),
                    new ClassHang.Note(Tone.GbelowC, Duration.QUARTER),
                    new ClassHang.Note(Tone.A, Duration.QUARTER),
                    new ClassHang.Note(Tone.B, Duration.QUARTER),
                    new ClassHang.Note(Tone.B, Duration.QUARTER),
                    new ClassHang.Note(Tone.B, Duration.HALF),
                    new ClassHang.Note(Tone.A, Duration.QUARTER),
                    new ClassHang.Note(Tone.A, Duration.QUARTER),
                    new ClassHang.Note(Tone.A, Duration.HALF),
                    new ClassHang.Note(Tone.B, Duration.QUARTER),
                    new ClassHang.Note(Tone.D, Duration.QUARTER),
                    new ClassHang.Note(Tone.D, Duration.HALF)
                };
            Play(tune);
        }

        protected static void Play(Note[] tune)
        {
            foreach (Note n in tune)
            {
                if (n.NoteTone == Tone.REST) Thread.Sleep((int)n.NoteDuration);
                else Console.Beep((int)n.NoteTone, (int)n.NoteDuration);
            }
        }
    }
}
