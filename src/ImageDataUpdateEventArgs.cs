namespace ImageFileGenerator
{
    using System;

    /// <summary>
    /// 表示グリッドの編集内容を送るEventArgsの子クラス(を読み書きするクラス)
    /// </summary>
    public class ImageDataUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// データグリッドのイベントタイプのリスト
        /// </summary>
        public enum eType
        {
            /// <summary>
            /// データ新規作成
            /// </summary>
            NewImage,
            /// <summary>
            /// データ削除
            /// </summary>
            DelImage,
            /// <summary>
            /// データ点複数上方向移動
            /// </summary>
            ImageUp,
            /// <summary>
            /// データ点複数下方向移動
            /// </summary>
            ImageDown,
            /// <summary>
            /// データ編集終了
            /// </summary>
            ImageChange,
            /// <summary>
            /// データ取得
            /// </summary>
            ImageGet,
            /// <summary>
            /// シーケンステーブルにデータポイントセットの挿入
            /// </summary>
            ImagePut,
            /// <summary>
            /// データ点周波数振幅指定
            /// </summary>
            CellGet,
            /// <summary>
            /// データ点周波数振幅指定
            /// </summary>
            CellPut,
            /// <summary>
            /// シーケンスグリッドビュー更新
            /// </summary>
            RefreshRows,
            /// <summary>
            /// シーケンスへの行挿入
            /// </summary>
            InsertRows,
            /// <summary>
            /// シーケンスの行削除
            /// </summary>
            DeleteRows,
            /// <summary>
            /// データ領域一括設定
            /// </summary>
            ArrayPut,
            /// <summary>
            /// データ領域一括複製
            /// </summary>
            ArrayCopy,
            /// <summary>
            /// データ領域プロット更新
            /// </summary>
            UpdatePlot,
            /// <summary>
            /// Amplitude compensate File作成
            /// </summary>
            AmplCompDDS,
            PhaseCalc,
            PowerProg
        }

        /// <summary>
        /// データグリッドのイベントタイプ変数
        /// </summary>
        private eType mEventType;
        /// <summary>
        /// データグリッドの行情報
        /// </summary>
        private imgTableElem mImgTable;
        /// <summary>
        /// データグリッドの列情報
        /// </summary>
        private ImageDataCellIndex mImgCell;
        /// <summary>
        /// データグリッドの行情報(範囲指定用)
        /// </summary>
        private ImageDataCellIndex mImgCell2;
        /// <summary>
        /// 位相書き込みモードの場合に指定
        /// </summary>
        private imgPhaseCalc mImgPhase;

        /// <summary>
        /// しょっぱなメソッド
        /// </summary>
        /// <param name="cEventType">イベントのタイプ</param>
        /// <param name="cImgTable">データグリッドの行情報</param>
        /// <param name="cImgCell">データグリッドの列情報</param>
        /// <param name="cImgCell2">データグリッドの行情報</param>
        public ImageDataUpdateEventArgs(eType cEventType, imgTableElem cImgTable, ImageDataCellIndex cImgCell, ImageDataCellIndex cImgCell2)
        {
            // Every later property reads from these fields, so an overload that skips one leaves
            // that property at its type's default rather than at a supplied value.
            this.mEventType = cEventType;
            this.mImgTable = cImgTable;
            this.mImgCell = cImgCell;
            this.mImgCell2 = cImgCell2;
        }

        /// <summary>
        /// しょっぱなメソッド
        /// </summary>
        /// <param name="cEventType">イベントのタイプ</param>
        /// <param name="cImgTable">データグリッドの行情報</param>
        /// <param name="cImgCell">データグリッドの列情報</param>
        public ImageDataUpdateEventArgs(eType cEventType, imgTableElem cImgTable, ImageDataCellIndex cImgCell)
        {
            this.mEventType = cEventType;
            this.mImgTable = cImgTable;
            this.mImgCell = cImgCell;
            // With no range end given, imgCell2 is set to a zero cell index so range handlers
            // always read a constructed value here.
            this.mImgCell2 = new ImageDataCellIndex(0, 0, 0);
        }

        /// <summary>
        /// しょっぱなメソッド2
        /// </summary>
        /// <param name="cEventType">イベントのタイプ</param>
        /// <param name="cImgTable">データグリッドの行情報</param>
        public ImageDataUpdateEventArgs(eType cEventType, imgTableElem cImgTable)
        {
            this.mEventType = cEventType;
            this.mImgTable = cImgTable;
            // Only the row and type are supplied. imgCell gets a zero cell index and imgCell2 is
            // not assigned, so it keeps its field default.
            this.mImgCell = new ImageDataCellIndex(0, 0, 0);
        }

        /// <summary>
        /// しょっぱなメソッド3
        /// </summary>
        /// <param name="cEventType">イベントのタイプ</param>
        /// <param name="cImgCell">データグリッドの列情報</param>
        public ImageDataUpdateEventArgs(eType cEventType, ImageDataCellIndex cImgCell)
        {
            this.mEventType = cEventType;
            // Cell-only events still carry a table element with an empty name and zero values, so
            // handlers reading imgTable get an object rather than null.
            this.mImgTable = new imgTableElem("", 0, 0);
            this.mImgCell = cImgCell;
            this.mImgCell2 = new ImageDataCellIndex(0, 0, 0);
        }

        /// <summary>
        /// This is the only overload that sets imgPhase. Events built by any other constructor
        /// return the field default from imgPhase.
        /// </summary>
        public ImageDataUpdateEventArgs(eType cEventType, imgTableElem cImgTable, imgPhaseCalc cImgPhase)
        {
            this.mEventType = cEventType;
            this.mImgTable = cImgTable;
            this.mImgCell = new ImageDataCellIndex(0, 0, 0);
            this.mImgPhase = cImgPhase;
        }

        /// <summary>
        /// イベントタイプのプロパティ
        /// </summary>
        public eType eventType
        {
            get
            {
                return this.mEventType;
            }
        }

        /// <summary>
        /// データグリッドの行情報のプロパティ
        /// </summary>
        public imgTableElem imgTable
        {
            get
            {
                return this.mImgTable;
            }
        }

        /// <summary>
        /// データグリッドの列情報のプロパティ
        /// </summary>
        public ImageDataCellIndex imgCell
        {
            get
            {
                return this.mImgCell;
            }
        }

        /// <summary>
        /// 行情報(範囲指定用)のプロパティ
        /// </summary>
        public ImageDataCellIndex imgCell2
        {
            get
            {
                return this.mImgCell2;
            }
        }

        public imgPhaseCalc imgPhase
        {
            get
            {
                return this.mImgPhase;
            }
        }
    }
}
