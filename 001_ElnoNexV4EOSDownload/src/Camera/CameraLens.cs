/*
 * Loads an aperture-correction table from a comma-separated file and converts f-numbers into stop
 * offsets relative to f/16. ReadSeries reads the lines through Readfile, checks each two-field
 * line, sorts the pairs by nominal value, and swaps them into Table only if every line passed.
 * AvStop then looks up a corrected value in Table and converts it with AvStopBase16.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace TalmeVio {
    [Serializable()]
    public class CameraLens {        
        /// <summary>
        /// The constructor copies the static version numbers into these instance fields, so a
        /// serialized lens carries the version it was created with.
        /// </summary>
        public int majorVersion;
        public int minorVersion;
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;
        public string Description;

        /// <summary>
        /// Pairs a nominal aperture X with its corrected aperture Y; comparison orders by X
        /// ascending and ignores Y.
        /// </summary>
        public class AvSetting : IComparable {
            public double X;
            public double Y;

            public AvSetting() {
                X = 16;
                Y = 16;
            }            
            public AvSetting(double x,double y) {
                X = x;
                Y = y;
            }
            int IComparable.CompareTo(Object obj) { // Ascending
                AvSetting ts = (AvSetting)obj;
                if(ts.X > X) return -1;
                else if (ts.X == X) return 0;
                else return 1;
            }
        }
        /// <summary>
        /// Tells XmlSerializer that the untyped list items are serialized as AvSetting elements.
        /// </summary>
        [XmlElement(typeof(AvSetting))]
        public ArrayList Table;

        public CameraLens() {
            majorVersion = CameraLens.MajorVersion;
            minorVersion = CameraLens.MinorVersion;
            Description = "No f-stop correction";
            Table = new ArrayList();
        }
        static double sqrt2 = 1.41421356;     // 2 ^ 0.5
        /// <summary>
        /// Computes log base sqrt2, where one stop multiplies the f-number by sqrt2; for example
        /// v=8 gives 6-8 = -2 stops, and v=16 gives 0.
        /// </summary>
        public static double AvStopBase16(double v) {
            double a = Math.Log(v, sqrt2);
            double b = Math.Log(16, sqrt2);
            return a - b;
        }   
        /// <summary>
        /// Uses the first entry whose X exactly equals thisAv; with no match, the uncorrected value
        /// is converted.
        /// </summary>
        public double AvStop(double thisAv) {
            foreach (AvSetting p in Table) {
                if (p.X == thisAv)
                    return AvStopBase16(p.Y);
            }
            return AvStopBase16(thisAv);
        }

        /// <summary>
        /// Any read failure returns whatever lines were collected so far, so a missing file reaches
        /// ReadSeries as an empty list.
        /// </summary>
        private List<string[]> Readfile(string file) {
            List<string[]> parts = new List<string[]>();
            try {
                using (StreamReader reader = new StreamReader(file)) {
                    while (true) {
                        string line = reader.ReadLine();
                        if (line == null)
                            break;
                        string[] thisParts = line.Split(',');
                        parts.Add(thisParts);
                    }
                }
            }
            catch (Exception) {
            }
            return parts;
        }

        public string ReadSeries(string file) {
            string errorMsg = "";
            ArrayList newTable = new ArrayList();
            // Stays -1 only if the failure happens before the line loop, which selects the
            // file-level error message below.
            int lineNo = -1;
            string[] parts = new string[2];
            parts[0] = "?";
            parts[1] = "?";
            try {
                List<string[]> partsBlocks = Readfile(file);
                if (partsBlocks.Count <= 0)
                    return string.Format(@"{0} is empty", file);
                lineNo = 0;
                for (; lineNo < partsBlocks.Count; lineNo++) {
                    parts = new string[2];
                    parts[0] = "?";
                    parts[1] = "?";
                    parts = partsBlocks[lineNo];
                    // Lines with any other field count are skipped without error.
                    if (parts.Length == 2) {
                        double x = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        double y = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        // Both values must lie in 1.0 to 90.0 inclusive; the first bad line aborts
                        // the whole load.
                        if ((x < 1.0) || (y < 1.0))
                            errorMsg = "Av value can't be less than 1.0";
                        if ((x > 90) || (y > 90))
                            errorMsg = "Av value can't be greater than 90.0";
                        if (errorMsg.Length > 0)
                            throw new Exception(errorMsg);
                        newTable.Add(new AvSetting(x, y));
                    }
                }
                newTable.Sort();
            }
            catch (Exception ex) {
                // The inner try falls back to the file-level message if the failing line's fields
                // can't be formatted.
                if (lineNo >= 0) {
                    try {
                        errorMsg = string.Format("{0}\nLine {1}  '{2},{3}'",
                            ex.Message, lineNo + 1, parts[0], parts[1]);

                    }
                    catch {
                        errorMsg = string.Format("Error '{0}'\nIn file {1}",
                            ex.Message, file);

                    }
                }
                else
                    errorMsg = string.Format("Error '{0}'\nIn file {1}",
                        ex.Message, file);
            }
            // Table is replaced only when the whole file was valid, so a bad file leaves the
            // previous correction untouched.
            if (errorMsg.Length == 0) {
                Table.Clear();
                foreach (AvSetting p in newTable) {
                    Table.Add(new AvSetting(p.X, p.Y));
                }
            }
            return errorMsg;
        }

    }
}
