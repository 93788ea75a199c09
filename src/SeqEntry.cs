/*
 * Describes one row of a sequence: which data array to play, a repeat count, sync and image
 * delays, an internal oscillator value, a clock divider and a termination mode. Delays and the
 * oscillator are edited as doubles but marked XmlIgnore. XmlSerializer writes and reads them
 * through the integer companions SyncDelInt, ImgDelayInt and IntOscInt, which clamp and truncate
 * on output. Saving and reloading a row can therefore change its values, and SeqTerm is not
 * written at all.
 */
namespace ImageFileGenerator
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// シーケンスを組むときの、1行のデータ形式
    /// </summary>
    [Serializable()]
    public class SeqEntry
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild rows while loading.
        /// </summary>
        public SeqEntry() { }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        public enum SeqTermType
        {
            Stop,
            RepeatAll,
            RepeatFrom,
            RepeatIdx,
            RepeatNTT
        }

        /// <summary>
        /// データ配列の名前
        /// </summary>
        private string imgName = "";
        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        private int repeats;
        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        private double SyncDelay;
        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        private double imageDelay;
        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        private double intOsc = 1;
        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        private int clkDiv = 1;
        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        private SeqTermType seqTerm;

        /// <summary>
        /// データ配列の名前のプロパティ
        /// </summary>
        [XmlElement("Name")]
        public string Name
        {
            get
            {
                return this.imgName;
            }
            set
            {
                this.imgName = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        [XmlElement("Rpts")]
        public int Rpts
        {
            // Stored and serialized exactly as given, with no range check.
            get
            {
                return this.repeats;
            }
            set
            {
                this.repeats = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// Re: 同期するポイントを何行目(の何ポイント目か?)などを直接定義することにはしていない
        /// </summary>
        [XmlIgnore]
        public double SyncDel
        {
            get
            {
                return this.SyncDelay;
            }
            set
            {
                this.SyncDelay = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// Re: 同期するポイントを何行目(の何ポイント目か?)などを直接定義することにはしていない
        /// </summary>
        [XmlElement("SyncDelInt")]
        public int SyncDelInt
        {
            get
            {
                // The serialized value is the delay in tenths, clamped to 0..65535. For example,
                // 12.37 gives Truncate(123.7) = 123, and reloading sets SyncDelay to 12.3, so
                // digits past the first decimal are lost. Values above 6553.5 give 65535, and a
                // NaN compares as less than 0.0 in CompareTo and gives 0.
                if (SyncDelay.CompareTo(0.0) == -1)
                {   // データの下限＝0μs
                    return 0;
                }
                if (SyncDelay.CompareTo(6553.5) == 1)
                {   //データの上限＝6553.5μs
                    return 65535;
                }
                else
                {   //上限・下限指定値チェック後、許容範囲内なら設定値を読み出す
                    return (int)(Math.Truncate(SyncDelay * 10.0));
                }
            }
            set
            {
                // Division by 10.0 is floating-point, so 123 becomes 12.3, not 12.
                SyncDelay = value / 10.0;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// IntOsc: 内部クロックデバイダ/Int_Osc
        /// </summary>
        [XmlIgnore]
        public double IntOsc
        {
            get
            {
                return this.intOsc;
            }
            set
            {
                this.intOsc = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// IntOsc: 内部クロックデバイダ/Int_Osc
        /// </summary>
        [XmlElement("IntOscInt")]
        public int IntOscInt
        {
            get
            {
                // Clamped to 1..65535 and truncated to a whole number, so 2.9 is written as 2 and
                // anything below 1 is written as 1.
                if (IntOsc.CompareTo(1.0) == -1)
                {   // データの下限＝0us（1を割り込んでも、arraypickupでデータは返っておかしくなるので、自動で1を選ぶ。）
                    return 1;
                }
                if (IntOsc.CompareTo(65535.0) == 1)
                {   //データの上限＝65535
                    return 65535;
                }
                else
                {   //上限・下限指定値チェック後、許容範囲内なら設定値を読み出す
                    return (int)(Math.Truncate(IntOsc));
                }
            }
            set
            {
                // Stores the integer back as a double, so an IntOsc set through this property is a
                // whole number.
                IntOsc = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// Re: 同期するポイントを何行目(の何ポイント目か?)などを直接定義することにはしていない
        /// </summary>
        [XmlIgnore]
        public double ImgDelay
        {
            get
            {
                return this.imageDelay;
            }
            set
            {
                this.imageDelay = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// Re: 同期するポイントを何行目(の何ポイント目か?)などを直接定義することにはしていない
        /// </summary>
        [XmlElement("ImgDelayInt")]
        public int ImgDelayInt
        {
            get
            {
                // Uses the same tenths encoding and 0..65535 clamp as SyncDelInt, applied to
                // imageDelay.
                if (imageDelay.CompareTo(0.0) == -1)
                {   // データの下限＝0us
                    return 0;
                }
                if (imageDelay.CompareTo(6553.5) == 1)
                {   //データの上限＝6553.5us
                    return 65535;
                }
                else
                {   //上限・下限指定値チェック後、許容範囲内なら設定値を読み出す
                    return (int)(Math.Truncate(imageDelay * 10.0));
                }
            }
            set
            {
                imageDelay = value / 10.0;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// Re: 同期するポイントを何行目(の何ポイント目か?)などを直接定義することにはしていない
        /// </summary>
        [XmlElement("ClkDiv")]
        public int ClkDiv
        {
            get
            {
                // Clamping happens only in the getter, and the setter keeps any value. The raw
                // field may therefore be out of range while reads and serialized output stay
                // within 1..65535; e.g. setting 0 reads back as 1.
                if (clkDiv.CompareTo(1) == -1)
                {   // データの下限＝0us（1を割り込んでも、arraypickupでデータは返っておかしくなるので、自動で1を選ぶ。）
                    return 1;
                }
                if (clkDiv.CompareTo(65535) == 1)
                {   //データの上限＝65535
                    return 65535;
                }
                return clkDiv;
            }
            set
            {
                clkDiv = value;
            }
        }

        /// <summary>
        /// シーケンスの準備として使うプロパティ
        /// </summary>
        [XmlIgnore]
        public SeqTermType SeqTerm
        {
            // Because the property is XmlIgnore, this mode is not saved, and a deserialized row
            // gets the default Stop.
            get
            {
                return this.seqTerm;
            }
            set
            {
                this.seqTerm = value;
            }
        }
    }
}
