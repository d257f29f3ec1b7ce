using System;
using System.Collections;
using System.Xml.Serialization;
using App.Events.Commands;

namespace TalmeVio
{
    /// <summary>
    /// One command on a camera property, addressed by the property's name: verify it, set it, anchor its
    /// current value, or step it relative to the anchor.
    /// </summary>
    [Serializable]
    public class CameraCommand
    {
        public enum Verb
        {
            Verify,         // ask the user until the camera shows the value
            SetProperty,    // set the value
            SET,            // set the value
            SETCUSTOMFN,    // step the value by a number of increments from the anchor
            GET             // anchor the current value
        }

        public Verb verb;
        public string propertyName;
        public string value;

        public CameraCommand()
        {
            propertyName = "";
            value = "";
        }

        public CameraCommand(Verb verb, string propertyName, string value)
        {
            this.verb = verb;
            this.propertyName = propertyName;
            this.value = value;
        }

        public void ExecuteCommand(CameraSession camera, string reason)
        {
            CameraModel model = camera.cameraModel;
            switch (verb)
            {
                case Verb.Verify:
                    model.VerifyByNameAndValue(camera, propertyName, value, reason);
                    break;
                case Verb.GET:
                    model.DropAnchor(camera, propertyName);
                    break;
                case Verb.SETCUSTOMFN:
                    model.SetByNameAndValueRelative(camera, propertyName, value);
                    break;
                default:
                    model.SetByNameAndValue(camera, propertyName, value);
                    break;
            }
        }
    }

    /// <summary>
    /// Commands that run together, e.g. one step of a bracketing sequence.
    /// </summary>
    [Serializable]
    public class CameraCommandSequence
    {
        public string Name;
        [XmlArrayItem(typeof(CameraCommand))]
        public ArrayList Seqn;

        public CameraCommandSequence()
        {
            Name = "";
            Seqn = new ArrayList();
        }
    }

    /// <summary>
    /// A custom shutter: commands before the first release, one command sequence before each release,
    /// commands after the last one, and the camera setting it needs.
    /// </summary>
    [Serializable]
    public class ShutterSequence : ICloneable
    {
        public string Name;
        public uint ReqdPropertyID;
        public string ReqdPropertyStrValue;
        public CameraCommandSequence Init;
        [XmlArrayItem(typeof(CameraCommandSequence))]
        public ArrayList Steps;
        public CameraCommandSequence Fini;

        public ShutterSequence()
        {
            Name = "";
            ReqdPropertyID = 0;
            ReqdPropertyStrValue = "";
            Init = new CameraCommandSequence();
            Steps = new ArrayList();
            Fini = new CameraCommandSequence();
        }

        public object Clone()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ShutterSequence));
            System.IO.StringWriter writer = new System.IO.StringWriter();
            serializer.Serialize(writer, this);
            return serializer.Deserialize(new System.IO.StringReader(writer.ToString()));
        }
    }
}
