/*
 * Event data carrying one eType change kind for a sequence entry and that entry's index, both set
 * by the constructor and exposed read-only.
 */
using System;

namespace ImageFileGenerator
{
    public class SeqDataUpdateEventArgs: EventArgs
    {
        public enum eType { NewEntry, DelEntry, EntryUp, EntryDown, EntryGet, EntryPut};
        private eType mEventType;
        private int index;

        public SeqDataUpdateEventArgs(eType cEventType, int idx)
        {
            mEventType = cEventType;
            index = idx;
        }

        public eType eventType
        {
            get { return mEventType; }
        }

        public int Index
        {
            get { return index; }
        }
    }
}
