// Stand-in for the Phidget21 library's InterfaceKit: a USB board with relay outputs and digital inputs. The board
// "attaches" when opened; setting an output records the change, in order, where the tests read it; closing an input
// (what the device wired to it does) raises InputChange on the caller's thread, as the library does on its own.
// Built into the timelapse program (002_DorreVan).
using System.Collections.Generic;

namespace Phidgets
{
    public delegate void InputChangeEventHandler(object sender, InputChangeEventArgs e);

    public class InputChangeEventArgs
    {
        public int Index;
        public bool Value;
    }

    public class InterfaceKit
    {
        /// <summary>The board opened last.</summary>
        public static InterfaceKit Attached;
        /// <summary>Every output change as "index=on|off", in order.</summary>
        public readonly List<string> OutputChanges = new List<string>();
        public readonly Outputs outputs;
        public event InputChangeEventHandler InputChange;

        public InterfaceKit()
        {
            outputs = new Outputs(this);
        }

        public void open()
        {
            Attached = this;
        }

        public void close()
        {
            Attached = null;
        }

        public void SetInput(int index, bool value)
        {
            if (InputChange != null)
                InputChange(this, new InputChangeEventArgs { Index = index, Value = value });
        }

        public class Outputs
        {
            readonly InterfaceKit board;
            readonly bool[] state = new bool[8];

            internal Outputs(InterfaceKit board)
            {
                this.board = board;
            }

            public int Count { get { return state.Length; } }

            public bool this[int index]
            {
                get { return state[index]; }
                set
                {
                    lock (board.OutputChanges)
                        board.OutputChanges.Add(index + "=" + (value ? "on" : "off"));
                    state[index] = value;
                }
            }
        }
    }
}
