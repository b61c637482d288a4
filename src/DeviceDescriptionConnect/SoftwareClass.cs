/*
 * Holds a firmware version as a main number and a sub number, where a negative part means unset.
 * When the sub is 0 and the stored main has seven or more digits, the getters split the stored
 * main and its last three digits become the sub number. Equality, hashing, ToString and the
 * relational operators read the MainNo and SubNo getters and treat a negative sub as 0. CompareTo
 * compares SubNo as read instead. Add merges two version arrays and skips entries of the source
 * that the target already holds.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    public class SoftwareClass : IComparable<SoftwareClass>
    {
        private int _MainNo
        {
            get { return ml_MainNo; }
            set { ml_MainNo = value; }
        }
        private int _SubNo
        {
            get { return ms_SubNo; }
            set { ms_SubNo = value; }
        }

        /// <summary>
        /// XXXXXXXXX
        /// 7桁 3桁
        /// 7桁目まで主、3桁で子のセットとして扱う。
        /// MainNo のマイナスは主が未設定
        /// SubNo のマイナスは子が未設定
        /// </summary>
        public int MainNo 
        {
            get 
            { 
                // Example: stored main 1234567 with sub 0 reads as MainNo 1234 and SubNo 567. With
                // any nonzero sub, the stored main is returned as is.
                if (_SubNo == 0 && _MainNo >= 1000000)
                {
                    return _MainNo / 1000;
                }
                else
                    return _MainNo; 
            }
            set { _MainNo = value; }
        }

        public int SubNo
        {
            get 
            {
                if (_SubNo == 0 && _MainNo >= 1000000)
                {
                    return (short)(_MainNo % 1000);
                }
                else
                    return _SubNo;
            }
            set { _SubNo = value; }
        }

        #region TEST局周り

        public SoftwareClass Clone()
        {
            // Copies the stored fields, not the split getter values, so a packed main number stays
            // packed in the clone.
            return new SoftwareClass(0,0) { MainNo = this._MainNo, SubNo = this._SubNo };
        }

        public SoftwareClass Restore(SoftwareClass from)
        {
            // Reads through the getters, so a packed source is stored here already split into main
            // and sub.
            this.MainNo = from.MainNo;
            this.SubNo = from.SubNo;
            return this;
        }

        /// <summary>
        /// Tested on the split main number, so 0 and any negative (unset) main both count as not
        /// OK.
        /// </summary>
        public bool IsOK()
        { if (this.MainNo > 0) { return true; } return false; }

        int ml_MainNo;
        int ms_SubNo;

        #endregion

        public SoftwareClass(int mainNo, int subNo)
        {
            this.MainNo = mainNo;
            this.SubNo = subNo;
        }

        public SoftwareClass(int main)
            : this(main, -1)
        { }

        public SoftwareClass()
            : this(-1)
        { }

        /// <summary>
        /// Needs at least nine characters: the first six give the main number and the next three
        /// the sub. For example, "123456789" gives 123456 and 789. A shorter string makes Substring
        /// throw, and non-digits make int.Parse throw.
        /// </summary>
        public SoftwareClass(string Firmware )
        {
            this.MainNo = int.Parse(Firmware.ToString().Substring(0, 6));
            this.SubNo = int.Parse(Firmware.ToString().Substring(6, 3));
        }

        /// <summary>
        /// Both checks read the stored fields, not the split getter values.
        /// </summary>
        public bool IsMainUsed() { return this._MainNo >= 0 ? true : false; }

        public bool IsSubUsed() { return this._SubNo >= 0 ? true : false; }

        public static SoftwareClass[] Add(SoftwareClass[] to, SoftwareClass[] from)
        {
            try
            {
                if (to != null)
                {
                    List<SoftwareClass> merged = new List<SoftwareClass>();
                    // Entries of from that are not already in to come first, then all of to.
                    // Contains uses Equals, so the test follows ==. Repeats within from are kept.
                    // A null to returns from as is. A null from throws here, the catch swallows
                    // it, and to is returned unchanged.
                    foreach (var v in from)
                    {
                        if (!to.Contains(v))
                        {
                            merged.Add(v);
                        }
                    }
                    merged.AddRange(to);
                    to = merged.ToArray();
                }
                else
                {
                    to = from;
                }
            }
            catch
            {

            }
            return to;
        }

        public override string ToString()
        {
            if (!this.IsOK()) { return "No Support"; }
            if (this.SubNo < 0) { return this.MainNo.ToString(); }
            // Example: main 1234 with sub 5 gives "1234-005".
            return string.Format("{0}-{1:000}", this.MainNo, this.SubNo);
        }

        public override int GetHashCode()
        {
            // A negative sub is taken as 0, matching ==, so 1234 with sub -1 and 1234 with sub 0
            // both hash to 1234.
            return this.MainNo ^ (this.SubNo < 0 ? 0 : this.SubNo);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            SoftwareClass a = (SoftwareClass)obj;
            return (this == a);
        }

        public int CompareTo(SoftwareClass other)
        {
            // SubNo is compared as read, so a sub of -1 sorts before 0 even though == treats them
            // as equal. A null other throws.
            if (this.MainNo == other.MainNo && this.SubNo == other.SubNo)
            {
                return 0;
            }
            if (this.MainNo < other.MainNo)
            {
                return -1;
            }
            if (this.MainNo > other.MainNo)
            {
                return 1;
            }
            //サブ時点では MainNo が一致
            if (this.SubNo < other.SubNo)
            {
                return -1;
            }
            //イコルはここにこない;
            return 1;
        }

        public static bool operator ==(SoftwareClass a, SoftwareClass b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            // objをnullと比較する前にobjがnullでないかどうかをチェックします
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            // Negative sub numbers count as 0, so an unset sub equals sub 0.
            return (((a.SubNo < 0) ? 0 : a.SubNo) == ((b.SubNo < 0) ? 0 : b.SubNo)) && (a.MainNo == b.MainNo);

        }

        public static bool operator !=(SoftwareClass a, SoftwareClass b)
        {
            return !(a == b);
        }

        public static bool operator <(SoftwareClass a, SoftwareClass b)
        {
            // Orders by main number, then by sub with negatives taken as 0. A null operand throws.
            return (a.MainNo < b.MainNo) || ((a.MainNo == b.MainNo) && ((a.SubNo < 0 ? 0 : a.SubNo) < (b.SubNo < 0 ? 0 : b.SubNo)));
        }

        public static bool operator >(SoftwareClass a, SoftwareClass b)
        {
            return (a.MainNo > b.MainNo) || ((a.MainNo == b.MainNo) && ((a.SubNo < 0 ? 0 : a.SubNo) > (b.SubNo < 0 ? 0 : b.SubNo)));
        }

        public static bool operator >=(SoftwareClass a, SoftwareClass b)
        {
            return (a > b) || (a == b);
        }

        public static bool operator <=(SoftwareClass a, SoftwareClass b)
        {
            return (a < b) || (a == b);
        }


    }
}
