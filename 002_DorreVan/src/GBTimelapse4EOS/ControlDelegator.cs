using System.Windows.Forms;

namespace StatusCodes
{
    /// <summary>
    /// What a control showing a camera setting keeps in its Tag: the control the setting's changes go to.
    /// </summary>
    public class ControlDelegator
    {
        public Control _Control;
    }
}
