/*
 * Holds bracketing choices as string lists (exposure compensation values, white balance values)
 * plus an HDR count and spacing, and turns them into three ShutterSequence command lists. Each
 * sequence gets an Init command that GETs the property, one step per value, and a Fini command
 * that sets the property to "0". RebuildSequences must run after any list or HDR field changes;
 * the constructor and the panel's Settings getter call it.
 */
using System;
using System.Collections;

using SOLDAFEN;
using TalmeVio;

namespace TordeVex
{
    [Serializable]
    public class ShutterSettings : ICloneable
    {
        /// <summary>
        /// Static format version, copied into the instance fields by the constructor so serialized
        /// instances carry it.
        /// </summary>
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;

        public int majorVersion;
        public int minorVersion;

        /// <summary>
        /// Tells XmlSerializer that the untyped list holds strings.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem(typeof(string))]
        public ArrayList exposures;
        public ShutterSequence exposureBracketing;

        [System.Xml.Serialization.XmlArrayItem(typeof(string))]
        public ArrayList whitebalances;
        public ShutterSequence whitebalanceBracketing;

        /// <summary>
        /// Defaults to 5 exposures spaced 2 apart, and feeds the tvSettings list built in
        /// RebuildSequences.
        /// </summary>
        public int hdrCount;
        public int hdrFStops;
        [System.Xml.Serialization.XmlArrayItem(typeof(string))]
        public ArrayList tvSettings;
        public ShutterSequence hdrBracketing;

        public ShutterSettings()
        {
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;
            exposures = new ArrayList();
            whitebalances = new ArrayList();
            hdrCount = 5;
            hdrFStops = 2;
            tvSettings = new ArrayList();
            RebuildSequences();
        }

        /// <summary>
        /// Copies the lists item by item and clones each sequence, so editing the copy leaves this
        /// instance's lists untouched.
        /// </summary>
        public object Clone()
        {
            ShutterSettings ss = new ShutterSettings();

            ss.exposures = new ArrayList();
            foreach (String exp in exposures)
                ss.exposures.Add(exp);
            ss.exposureBracketing = (ShutterSequence)exposureBracketing.Clone();

            ss.whitebalances = new ArrayList();
            foreach (String wb in whitebalances)
                ss.whitebalances.Add(wb);
            ss.whitebalanceBracketing = (ShutterSequence)whitebalanceBracketing.Clone();

            ss.hdrCount = hdrCount;
            ss.hdrFStops = hdrFStops;
            ss.tvSettings = new ArrayList();
            foreach (String tv in tvSettings)
                ss.tvSettings.Add(tv);
            ss.hdrBracketing = (ShutterSequence)hdrBracketing.Clone();

            return ss;
        }

        /// <summary>
        /// Clears seqns, then adds one sequence per setting named "step 1", "step 2" and so on,
        /// each holding a single SET of rawProp to that string.
        /// </summary>
        private void BuildCameraSeqns(ArrayList settings, ArrayList seqns, uint rawProp)
        {
            int step = 1;
            seqns.Clear();
            foreach (String setting in settings)
            {
                CameraCommandSequence ccSeqn = new CameraCommandSequence();
                ccSeqn.Name = string.Format("step {0}", step);
                ccSeqn.Seqn.Add(new CameraCommand(CameraCommand.Verb.SET, EDSDK.RawPropertyID(rawProp), (String)setting));
                seqns.Add(ccSeqn);
                step += 1;
            }
        }

        /// <summary>
        /// Same as BuildCameraSeqns but uses the SETCUSTOMFN verb, which the HDR steps need.
        /// </summary>
        private void BuildCameraSeqns4CustomFn(ArrayList settings, ArrayList seqns, uint rawProp)
        {
            int step = 1;
            seqns.Clear();
            foreach (String setting in settings)
            {
                CameraCommandSequence ccSeqn = new CameraCommandSequence();
                ccSeqn.Name = string.Format("step {0}", step);
                ccSeqn.Seqn.Add(new CameraCommand(CameraCommand.Verb.SETCUSTOMFN, EDSDK.RawPropertyID(rawProp), (String)setting));
                seqns.Add(ccSeqn);
                step += 1;
            }
        }

        public void RebuildSequences()
        {
            exposureBracketing = new ShutterSequence();
            exposureBracketing.Name = "ExpComp bracketing";
            exposureBracketing.Init.Name = "save ExpComp setting";
            exposureBracketing.Init.Seqn.Add(new CameraCommand(CameraCommand.Verb.GET, EDSDK.RawPropertyID(EDSDK.PropID_ExposureCompensation), ""));
            BuildCameraSeqns(exposures, exposureBracketing.Steps, EDSDK.PropID_ExposureCompensation);
            exposureBracketing.Fini.Name = "restore ExpComp setting";
            exposureBracketing.Fini.Seqn.Add(new CameraCommand(CameraCommand.Verb.SETCUSTOMFN, EDSDK.RawPropertyID(EDSDK.PropID_ExposureCompensation), "0"));

            whitebalanceBracketing = new ShutterSequence();
            whitebalanceBracketing.Name = "WB bracketing";
            whitebalanceBracketing.Init.Name = "save WB setting";
            whitebalanceBracketing.Init.Seqn.Add(new CameraCommand(CameraCommand.Verb.GET, EDSDK.RawPropertyID(EDSDK.PropID_WhiteBalance), ""));
            BuildCameraSeqns(whitebalances, whitebalanceBracketing.Steps, EDSDK.PropID_WhiteBalance);
            whitebalanceBracketing.Fini.Name = "restore WB setting";
            whitebalanceBracketing.Fini.Seqn.Add(new CameraCommand(CameraCommand.Verb.SETCUSTOMFN, EDSDK.RawPropertyID(EDSDK.PropID_WhiteBalance), "0"));

            hdrBracketing = new ShutterSequence();
            // HDR bracketing records AEMode with the value "Manual" as its required property.
            hdrBracketing.ReqdPropertyID = EDSDK.PropID_AEMode;
            hdrBracketing.ReqdPropertyStrValue = "Manual";
            hdrBracketing.Name = "HDR bracketing";
            hdrBracketing.Init.Name = "save Tv setting";
            hdrBracketing.Init.Seqn.Add(new CameraCommand(CameraCommand.Verb.GET, EDSDK.RawPropertyID(EDSDK.PropID_Tv), ""));
            // tvSettings is regenerated on every call from hdrCount and hdrFStops, replacing
            // anything stored in it earlier.
            tvSettings = new ArrayList();
            tvSettings.Add("0");
            // Produces "0" plus one plus/minus pair per i: hdrCount 5 with hdrFStops 2 gives
            // "0","6","-6","12","-12"; an even count of 4 also yields 5 entries.
            for (int i=0; i<hdrCount/2; i++)
            {
                Int32 hdrFStop3 = (hdrFStops * (i + 1)) * 3;
                tvSettings.Add(hdrFStop3.ToString());
                tvSettings.Add((-hdrFStop3).ToString());
            }
            BuildCameraSeqns4CustomFn(tvSettings, hdrBracketing.Steps, EDSDK.PropID_Tv);
            hdrBracketing.Fini.Name = "restore Tv setting";
            hdrBracketing.Fini.Seqn.Add(new CameraCommand(CameraCommand.Verb.SETCUSTOMFN, EDSDK.RawPropertyID(EDSDK.PropID_Tv), "0"));
        }
    }
}
