/*
 * Holds one named data array: an ordered list of imgPoint entries plus a channel count, a
 * description, twelve SDOR enable flags, four sync-control slots and a sync type. Callers resize
 * or splice the point list through PointCount, PointInsert and PointRemove, which create blank
 * imgPoint objects for new slots. The flag and control slots are read and written through
 * index-checked accessors that ignore or default out-of-range indices. getMaxFreq scans the points
 * across Channels channels and returns the largest Frequency seen.
 */
namespace ImageFileGenerator
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// OBVATOImageクラス
    /// </summary>
    public class OBVATOImage
    {
        // Re: datagridviewの情報の保管庫。編集内容に対応してnew/removeして保管させる(dimention setpがそう)。
        // Re: [シーケンスエディタの編集]→[保管]→[save as fileで保存]→[ISGでinsert]　の流れ

        public enum SDORCtrl
        {
            /// <summary>
            /// 動作定義(SDOR)
            /// </summary>
            NoSync,
            /// <summary>
            /// 動作定義(SDOR)
            /// </summary>
            Digital,
            /// <summary>
            /// 動作定義(SDOR)
            /// </summary>
            DAC0,
            /// <summary>
            /// 動作定義(SDOR)
            /// </summary>
            DAC1
        }

        /// <summary>
        /// 動作定義(SDOR)
        /// </summary>
        public enum SDORTypes
        {
            /// <summary>
            /// 動作定義(level)
            /// </summary>
            Level,
            /// <summary>
            /// 動作定義(pulse)
            /// </summary>
            Pulse
        }

        /// <summary>
        /// データ配列の名称
        /// </summary>
        private string name = "";
        /// <summary>
        /// データ列のindex
        /// </summary>
        private int index;
        /// <summary>
        /// データ列に対する、データ点周波数の定義を収めるリスト
        /// </summary>
        public List<imgPoint> PointList = new List<imgPoint>();
        /// <summary>
        /// 出力チャンネル数
        /// </summary>
        private int numChans = 2;

        /// <summary>
        /// 動作定義(SDOR)
        /// </summary>
        private bool[] SDOREnabled;
        /// <summary>
        /// 説明文
        /// </summary>
        private string Description;

        /// <summary>
        /// 動作定義(pulse)
        /// </summary>
        SDORTypes SDORType;
        /// <summary>
        /// 動作定義(pulse)
        /// </summary>
        SDORCtrl[] SyncCtrl;

        /// <summary>
        /// インスタンスの初期値指定
        /// </summary>
        public OBVATOImage()
        {
            // データ初期化
            SDOREnabled = new bool[12];
            // Enum arrays start at their zero value, so all four slots read as NoSync until
            // setSDORCtrl changes them; the twelve SDOR flags likewise start false, and SDORType
            // starts as Level.
            SyncCtrl = new SDORCtrl[4];

            Description = "No Description";

            // データ初期化
            PointList.Add(new imgPoint());
            // A newly constructed array therefore has PointCount 2 rather than 0.
            PointList.Add(new imgPoint());
        }

        /// <summary>
        /// データ配列の名称のプロパティ
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// データ列のindexのプロパティ
        /// </summary>
        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        /// <summary>
        /// データ点数のプロパティ（データ点周波数を収めるリストの大きさ）
        /// </summary>
        public int PointCount
        {
            get
            {
                return this.PointList.Count;     // データ列の周波数点を収めているリストの大きさ（＝データ点数）を返す。
            }
            set
            {
                int i;
                // Grows by appending blank points or shrinks by cutting from the tail, so existing
                // points keep their positions; e.g. Count 2 set to 5 appends 3, and Count 5 set to
                // 1 calls RemoveRange(1, 4). A negative value falls through to RemoveRange, which
                // throws ArgumentOutOfRangeException.
                if (value > PointList.Count)
                {
                    for (i = PointList.Count; i < value; i++)
                    {
                        this.PointList.Add(new imgPoint());
                    }
                }
                else if (PointList.Count > value)
                {
                    this.PointList.RemoveRange(value, PointList.Count - value);
                }

                return;
            }
        }

        /// <summary>
        /// データ点の挿入操作 
        /// </summary>
        /// <param name="idx">挿入インデックス</param>
        /// <param name="num">挿入数</param>
        public void PointInsert(int idx, int num)
        {
            int i;

            // Every insert uses the same idx, so the new points stack before the element
            // originally at idx: [A,B] with idx 1, num 3 becomes [A,new,new,new,B]. idx may equal
            // Count to append, and num of zero or less inserts nothing.
            for (i = 0; i < num; i++)
            {
                this.PointList.Insert(idx, new imgPoint());
            }
        }

        /// <summary>
        /// データ点の削除操作 
        /// </summary>
        /// <param name="idx">削除インデックス</param>
        /// <param name="num">削除数</param>
        public void PointRemove(int idx, int num)
        {
            int i;

            // Each RemoveAt shifts the later points down, so repeated removal at idx deletes a
            // contiguous run: [A,B,C,D] with idx 1, num 2 becomes [A,D]. If the run passes the
            // end, RemoveAt throws after the earlier removals have already happened.
            for (i = 0; i < num; i++)
            {
                this.PointList.RemoveAt(idx);
            }
        }

        /// <summary>
        /// チャンネル数のプロパティ
        /// </summary>
        public int Channels
        {
            get
            {
                return this.numChans;
            }
            // The value is not checked; getMaxFreq loops over this count, so zero or a negative
            // count makes it return 0.
            set
            {
                this.numChans = value;
            }
        }

        /// <summary>
        /// 説明文プロパティ
        /// </summary>
        public string Desc
        {
            get
            {
                return this.Description;
            }
            set
            {
                this.Description = value;
            }
        }

        /// <summary>
        /// 動作定義(SDOR)
        /// </summary>
        public void setSDORBit(int idx, bool state)
        {
            // Only slots 0 to 11 exist; any other index is ignored without error.
            if ((idx >= 0) && (idx <= 11))
            {
                this.SDOREnabled[idx] = state;
            }

            return;
        }

        /// <summary>
        /// 動作定義(SDOR)
        /// </summary>
        public bool getSDORBit(int idx)
        {
            bool state = false;

            // Out-of-range indices read as false rather than throwing.
            if ((idx >= 0) && (idx <= 11))
            {
                state = this.SDOREnabled[idx];
            }

            return state;
        }

        /// <summary>
        /// 動作定義(pulse)のプロパティ
        /// </summary>
        public SDORTypes SyncType
        {
            get
            {
                return this.SDORType;
            }
            set
            {
                this.SDORType = value;
            }
        }

        /// <summary>
        /// 動作定義(pulse)
        /// </summary>
        public void setSDORCtrl(int idx, SDORCtrl val)
        {
            // Only slots 0 to 3 exist; other indices are dropped without error.
            if ((idx >= 0) && (idx <= 3))
            {
                this.SyncCtrl[idx] = val;
            }

            return;
        }

        /// <summary>
        /// 動作定義(pulse)
        /// </summary>
        public SDORCtrl getSDORCtrl(int idx)
        {
            if ((idx >= 0) && (idx <= 3))
            {
                return this.SyncCtrl[idx];
            }

            // Out-of-range indices fall back to NoSync, the same value an unset slot holds.
            return SDORCtrl.NoSync;
        }

        /// <summary>
        /// 周波数の最大値を返すメソッド
        /// </summary>
        public UInt32 getMaxFreq()
        {
            UInt32 freq = 0;
            
            // Channel is assigned before each Frequency read, so every point is compared on
            // channels 0 to numChans-1, and no earlier Channel value is restored afterwards. An
            // empty list returns 0.
            foreach(imgPoint point in PointList) {
                for(var i = 0; i < this.numChans; i++) {
                    point.Channel = i;
                    if(point.Frequency > freq) {
                        freq = point.Frequency;
                    }
                }
            }

            return freq;
        }
    }
}
