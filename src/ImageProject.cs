/*
 * Keeps an ordered collection of ImageFile entries in a hand-built singly linked list, and saves
 * or loads the whole collection as one XML project document. The document is written as plain text
 * when the file name ends in ".xml" and gzip-compressed otherwise. Add, Insert, Replace and Remove
 * keep head, tail and size consistent, and Retrieve walks from head to a zero-based position.
 * WriteToFile builds the XML in memory using Retrieve for each entry. ReadFromFile empties the
 * list, appends blank entries with Add and fills them by reading elements in exactly the order
 * WriteToFile writes them, so the two methods must be changed together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.IO.Compression;
using System.Resources;

namespace ImageFileGenerator
{
    /// <summary>
    /// Positions are zero-based counts from head. Every positional method walks the chain from the
    /// start, so the cost of each call grows with the position.
    /// </summary>
    public class ImageProject
    {
        /// <summary>
        /// Number of linked nodes. Every mutating method keeps it equal to the chain length, and
        /// Insert, Replace and Remove use it as the valid position range 0..size-1.
        /// </summary>
        private int size;
        /// <summary>
        /// First node, or null when the list is empty.
        /// </summary>
        private Node head;
        /// <summary>
        /// Last node, which lets Add append without walking the chain. Insert never adds after the
        /// last node, so it has no need to update this.
        /// </summary>
        private Node tail;
        /// <summary>
        /// Written out as ImageProjectFormat. ReadFromFile overwrites it with the value found in
        /// the loaded file, so a later save writes that value back.
        /// </summary>
        private string version = "v1.0";

        public int Count
        {
            get { return size; }
        }

        /// <summary>
        /// Starts empty; tail keeps its default of null, matching head.
        /// </summary>
        public ImageProject()
        {
            this.size = 0;
            this.head = null;
        }

        /// <summary>
        /// One link of the chain; Next is null on the last node.
        /// </summary>
        public class Node
        {
            public ImageFile NodeContent;
            public Node Next;
        }

        /// <summary>
        /// Appends in constant time through tail. On an empty list the new node becomes both head
        /// and tail, because the tail assignment below runs in both branches.
        /// </summary>
        public void Add(ImageFile content)
        {
            this.size++;
            Node newNode = new Node();
            newNode.NodeContent = content;

            if (head == null)
            {
                head = newNode;
            }
            else
            {
                tail.Next = newNode;
            }

            tail = newNode;
        }

        /// <summary>
        /// Walks from head, counting nodes until the count equals Position. Example: Position 2
        /// steps past nodes 0 and 1 and returns the content of the third node.
        /// </summary>
        public ImageFile Retrieve(int Position)
        {
            Node tmp = head;
            Node toReturn = null;
            int index = 0;

            while (tmp != null)
            {
                if (index == Position)
                {
                    toReturn = tmp;
                    break;
                }
                index++;
                tmp = tmp.Next;
            }
            return toReturn.NodeContent;
        }

        /// <summary>
        /// Places content so that it ends up at Position, moving the entry that was there and all
        /// later ones back by one. An empty list takes the node whatever Position is. Otherwise
        /// Position must be 0..size-1, and any other value leaves the list and size unchanged, so
        /// appending at the end goes through Add.
        /// </summary>
        public void Insert(int Position, ImageFile content)
        {
            Node tmp = head;
            Node prev = null;

            int index = 0;

            Node newNode = new Node();
            newNode.NodeContent = content;

            if (size == 0)
            {
                head = newNode;
                tail = newNode;

                size++;
            }
            else if (Position == 0)
            {
                // The new node goes in front of the old head. The list was not empty, so tail
                // stays the same.
                newNode.Next = tmp;
                head = newNode;

                size++;
            }
            else if (Position > 0 && Position < size)
            {
                // prev trails one node behind tmp so that the new node can be spliced between
                // them. Example: with size 3 and Position 2, the loop stops with prev at node 1
                // and tmp at node 2, and the new node is linked between those two.
                while (tmp != null)
                {
                    if (index == Position)
                    {
                        prev.Next = newNode;
                        newNode.Next = tmp;
                        size++;
                        break;
                    }
                    index++;
                    prev = tmp;
                    tmp = tmp.Next;
                }
            }
        }

        /// <summary>
        /// Swaps in a new node holding content instead of changing the existing node's NodeContent.
        /// The old node's successor is handed to the new node, so the node count and size do not
        /// change.
        /// </summary>
        public void Replace(int Position, ImageFile content)
        {
            Node tmp = head;
            Node prev = null;

            int index = 0;

            Node newNode = new Node();
            newNode.NodeContent = content;

            // At position 0 the old head (tmp) is needed only for its Next link.
            if ((Position == 0) && (size > 0))
            {
                head = newNode;
                head.Next = tmp.Next;
            }
            else if (Position > 0 && Position < size)
            {
                while (tmp != null)
                {
                    if (index == Position)
                    {
                        prev.Next = newNode;
                        newNode.Next = tmp.Next;
                        break;
                    }
                    index++;
                    prev = tmp;
                    tmp = tmp.Next;
                }
            }
            // When the replaced node was the last one, tail must move to the new node, or Add
            // would append after the node that was just unlinked. Example: with size 3, Position 2
            // sets tail to the new node.
            if (Position == (size - 1))
            {
                tail = newNode;
            }
        }

        /// <summary>
        /// Returns true and reduces size by one when Position is 0..size-1. Any other position
        /// returns false and changes nothing.
        /// </summary>
        public bool Remove(int Position)
        {
            if ((Position == 0) && (size > 0))
            {
                // Removing the only node empties the list, so tail is cleared too and head and
                // tail are both null again.
                head = head.Next;
                if (head == null)
                {
                    tail = null;
                }
                size--;
                return true;
            }
            else if (Position > 0 && Position < size)
            {
                Node tmp = head;
                Node prev = null;

                int index = 0;

                while (tmp != null)
                {
                    if (index == Position)
                    {
                        prev.Next = tmp.Next;
                        size--;
                        // size has already been reduced, so index == size means the removed node
                        // was the last one. Example: with size 3 and Position 2, size becomes 2,
                        // index 2 matches, and tail moves back to prev (node 1).
                        if (index == size)
                        {
                            tail = prev;
                        }
                        return true;                        
                    }
                    index++;
                    prev = tmp;
                    tmp = tmp.Next;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads a project written by WriteToFile and replaces the current contents. It returns
        /// false if the file cannot be opened or decompressed, or if an expected element is
        /// missing, out of order or cannot be parsed.
        /// </summary>
        public bool ReadFromFile(string name)
        {

            try
            {
                // The whole file is staged in memory, decompressed if needed, before the XML
                // reader sees any of it.
                using (MemoryStream memStr = new MemoryStream())
                {
                    using (FileStream fStr = File.OpenRead(name))
                    {
                        // The suffix test is case-sensitive, so any other name, including one
                        // ending in ".XML", is read as gzip. This is the same test WriteToFile
                        // uses to decide whether to compress.
                        if (name.EndsWith(".xml"))
                        {
                            // SetLength grows the stream so that GetBuffer exposes at least the
                            // file length to read into directly.
                            memStr.SetLength(fStr.Length);
                            fStr.Read(memStr.GetBuffer(), 0, (int)fStr.Length);
                        }
                        else
                        {
                            using (GZipStream compStr = new GZipStream(fStr, CompressionMode.Decompress))
                            {
                                compStr.CopyTo(memStr);
                            }
                        }
                        while (size > 0) Remove(0);

                        // CopyTo leaves the stream at its end, and the list has just been emptied
                        // by removing head repeatedly. Rewinding lets the reader start from the
                        // first byte.
                        memStr.Position = 0;

                        try
                        {
                            int iFileCount, i;
                            ImageFile iF;
                            String clock, trig;
                            XmlSerializer xmlSer;
                            String seqTerm;

                            int iImgCount, j;
                            OBVATOImage img;

                            String SDO;
                            bool digSync;
                            int iCh, g;

                            List<imgPoint> temp;

                            using (XmlReader xmlRdr = XmlReader.Create(memStr))
                            {
                                xmlRdr.MoveToContent();
                                // ReadToFollowing passes over the declaration and the comment node
                                // that WriteToFile emits before the first element.
                                xmlRdr.ReadToFollowing("ImageFileCount");
                                iFileCount = xmlRdr.ReadElementContentAsInt();

                                while (size < iFileCount) Add(new ImageFile());

                                // Image Project version
                                xmlRdr.Read();
                                // The Read just before this moves off the whitespace left after
                                // ImageFileCount and onto ImageProjectFormat. This
                                // Read-then-ReadElementContent pattern, used throughout, depends
                                // on the indented layout WriteToFile produces, with one whitespace
                                // node between sibling elements.
                                version = xmlRdr.ReadElementContentAsString();

                                // size now equals ImageFileCount, because blank ImageFile entries
                                // were appended to the emptied list. Each entry is fetched by
                                // position and filled in place.
                                for (i = 0; i < size; i++)
                                {
                                    // The fields below are read positionally in the order
                                    // WriteToFile writes them. Renaming or reordering an element
                                    // on either side breaks loading.
                                    xmlRdr.ReadToFollowing("ImageFile");
                                    iF = Retrieve(i);
                                    xmlRdr.ReadToFollowing("ImageFileName");
                                    iF.ImageFileName = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    iF.Created = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    iF.Modified = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    iF.Author = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    iF.Company = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    iF.Revision = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    iF.Description = xmlRdr.ReadElementContentAsString();
                                    xmlRdr.Read();
                                    clock = xmlRdr.ReadElementContentAsString();
                                    // A value that matches no case leaves Clock as the blank
                                    // ImageFile had it. The same holds for the other
                                    // string-to-enum switches below.
                                    switch (clock)
                                    {
                                        case "Internal":
                                            {

                                                iF.Clock = ImageFile.ImgClock.Internal;
                                                break;
                                            }
                                        case "External":
                                            {
                                                iF.Clock = ImageFile.ImgClock.External;
                                                break;
                                            }
                                    }
                                    xmlRdr.Read();
                                    trig = xmlRdr.ReadElementContentAsString();
                                    switch (trig)
                                    {
                                        case "Internal":
                                            {
                                                iF.Trigger = ImageFile.ImgTrigger.Internal;
                                                break;
                                            }
                                        case "External":
                                            {
                                                iF.Trigger = ImageFile.ImgTrigger.External;
                                                break;
                                            }
                                        case "Continuous":
                                            {
                                                iF.Trigger = ImageFile.ImgTrigger.Continuous;
                                                break;
                                            }
                                        case "Delay":
                                            {
                                                iF.Trigger = ImageFile.ImgTrigger.Delay;
                                                break;
                                            }
                                    }
                                    // XmlSerializer names the root of a List<SeqEntry>
                                    // ArrayOfSeqEntry, so the reader is moved onto that element,
                                    // inside SequenceTable, before deserialising.
                                    xmlRdr.ReadToFollowing("ArrayOfSeqEntry");
                                    xmlSer = new XmlSerializer(iF.SeqList.GetType());
                                    iF.SeqList = (List<SeqEntry>)xmlSer.Deserialize(xmlRdr);

                                    xmlRdr.ReadToFollowing("SequenceTermination");
                                    seqTerm = xmlRdr.ReadElementContentAsString();
                                    switch (seqTerm)
                                    {
                                        case "Stop":
                                            {
                                                iF.SeqTerm = SeqEntry.SeqTermType.Stop;
                                                break;
                                            }
                                        case "RepeatAll":
                                            {
                                                iF.SeqTerm = SeqEntry.SeqTermType.RepeatAll;
                                                break;
                                            }
                                        case "RepeatFrom":
                                            {
                                                iF.SeqTerm = SeqEntry.SeqTermType.RepeatFrom;
                                                break;
                                            }
                                        case "RepeatIdx":
                                            {
                                                iF.SeqTerm = SeqEntry.SeqTermType.RepeatIdx;
                                                break;
                                            }
                                        case "RepeatNTT":
                                            {
                                                iF.SeqTerm = SeqEntry.SeqTermType.RepeatNTT;
                                                break;
                                            }
                                    }
                                    xmlRdr.Read();
                                    // Reads SequenceTerminationIndex, which directly follows
                                    // SequenceTermination.
                                    iF.SeqTermIndex = xmlRdr.ReadElementContentAsInt();

// Image Table Read

                                    xmlRdr.ReadToFollowing("ImageTable");
                                    // ImageTable holds ImageCount followed by one Image element
                                    // per image.
                                    xmlRdr.ReadToFollowing("ImageCount");
                                    iImgCount = xmlRdr.ReadElementContentAsInt();

                                    while (iF.Count < iImgCount) iF.AddImage(new OBVATOImage());

                                    // Blank OBVATOImage objects were added until iF.Count reached
                                    // ImageCount, so each one can be fetched by position and
                                    // filled.
                                    for (j = 0; j < iImgCount; j++)
                                    {
                                        img = iF.getImage(j);
                                        xmlRdr.ReadToFollowing("ImageName");
                                        img.Name = xmlRdr.ReadElementContentAsString();
                                        xmlRdr.Read();
                                        img.Index = xmlRdr.ReadElementContentAsInt();
                                        xmlRdr.Read();
                                        img.Channels = xmlRdr.ReadElementContentAsInt();
                                        xmlRdr.Read();
                                        img.Desc = xmlRdr.ReadElementContentAsString();
                                        xmlRdr.Read();
                                        img.PointCount = xmlRdr.ReadElementContentAsInt();
                                        xmlRdr.Read();
                                        SDO = xmlRdr.ReadElementContentAsString();

                                        switch (SDO)
                                        {
                                            case "Level":
                                                {
                                                    img.SyncType = OBVATOImage.SDORTypes.Level;
                                                    break;
                                                }
                                            case "Pulse":
                                                {
                                                    img.SyncType = OBVATOImage.SDORTypes.Pulse;
                                                    break;
                                                }
                                        }
                                        xmlRdr.ReadToFollowing("SyncBitsDelayed");
                                        // Exactly 12 elements, bit0 to bit11, are expected. After
                                        // each boolean, the extra Read skips the whitespace before
                                        // the next sibling.
                                        xmlRdr.ReadToDescendant("bit0");
                                        for (g = 0; g < 12; g++)
                                        {
                                            digSync = xmlRdr.ReadElementContentAsBoolean();
                                            img.setSDORBit(g, digSync);
                                            xmlRdr.Read();
                                        }

                                        // There is one Channel element per channel, numbered from
                                        // Channel0, so Channels must already have been read. Each
                                        // element holds that channel's SyncType and a full copy of
                                        // the point list.
                                        for (iCh = 0; iCh < img.Channels; iCh++)
                                        {
                                            xmlRdr.ReadToFollowing("Channel" + iCh);
                                            xmlRdr.ReadToFollowing("SyncType");
                                            SDO = xmlRdr.ReadElementContentAsString();
                                            switch (SDO)
                                            {
                                                case "NoSync":
                                                    {
                                                        img.setSDORCtrl(iCh, OBVATOImage.SDORCtrl.NoSync);
                                                        break;
                                                    }

                                                case "Digital":
                                                    {
                                                        img.setSDORCtrl(iCh, OBVATOImage.SDORCtrl.Digital);
                                                        break;
                                                    }
                                                case "DAC0":
                                                    {
                                                        img.setSDORCtrl(iCh, OBVATOImage.SDORCtrl.DAC0);
                                                        break;
                                                    }

                                                case "DAC1":
                                                    {
                                                        img.setSDORCtrl(iCh, OBVATOImage.SDORCtrl.DAC1);
                                                        break;
                                                    }
                                            }
                                            xmlRdr.ReadToFollowing("ArrayOfImgPoint");
                                            xmlSer = new XmlSerializer(img.PointList.GetType());
                                            // The deserialised list is only temporary. copyChannel
                                            // is called with iCh and the entry at the same
                                            // position, so temp must have at least as many entries
                                            // as img.PointList. Values taken from earlier Channel
                                            // elements stay in the points.
                                            temp = (List<imgPoint>)xmlSer.Deserialize(xmlRdr);

                                            // Transfer the point values across to the image points

                                            int ix = 0;
                                            foreach (imgPoint p in img.PointList)
                                            {
                                                p.copyChannel(iCh, temp[ix++]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            return false;     // Reader exception.
                        }
                    }
                }
            }
            catch
            {
                return false;                 // Filename exception
            }
            // Reached only when the file was opened and every element was read without an
            // exception.
            return true;
        }

        /// <summary>
        /// Serialises every entry into an indented XML document in memory. The document is then
        /// written to name as plain text when the name ends in ".xml", and gzip-compressed
        /// otherwise, matching the test in ReadFromFile. Returns false if building the XML, or
        /// creating or writing the file, throws.
        /// </summary>
        public bool WriteToFile(string name)
        {
            XmlWriterSettings xWrtSet = new XmlWriterSettings();
            xWrtSet.NewLineOnAttributes = true;
            xWrtSet.NewLineChars = "\r\n";
            xWrtSet.NewLineHandling = NewLineHandling.Replace;
            // ReadFromFile relies on this indentation, because it does one Read to skip the
            // whitespace between elements.
            xWrtSet.Indent = true;
            xWrtSet.IndentChars = "   ";

            using (MemoryStream memStr = new MemoryStream())
            {

                // The writer is disposed at the end of this block, which flushes its pending
                // output into memStr. That is why the file is written only after the block closes.
                using (XmlWriter xmlWrt = XmlWriter.Create(memStr,xWrtSet))
                {
                    try
                    {
                        int i;
                        ImageFile iF;

                        xmlWrt.WriteStartDocument();                                        // Start image project element
                          // A comment node comes before ImageProject; the reader's MoveToContent
                          // and ReadToFollowing calls skip past it.
                          xmlWrt.WriteComment("(c) 2013 Telbevia (UK) ltd, All rights reserved");                          
                          xmlWrt.WriteStartElement("ImageProject");
                            // The count is written first so that the reader can create that many
                            // blank entries before filling them.
                            xmlWrt.WriteElementString("ImageFileCount", this.size.ToString());
                            xmlWrt.WriteElementString("ImageProjectFormat", version );
                            for (i = 0; i < this.size; i++)                             // Loop for each load file
                            {
                              xmlWrt.WriteStartElement("ImageFile");                    // Start a load file element (index)
                                iF = this.Retrieve(i);
                                xmlWrt.WriteElementString("ImageFileName", iF.ImageFileName);
                                xmlWrt.WriteElementString("Created", iF.Created);
                                xmlWrt.WriteElementString("Modified", iF.Modified);
                                xmlWrt.WriteElementString("Author", iF.Author);
                                xmlWrt.WriteElementString("Company", iF.Company);
                                xmlWrt.WriteElementString("Revision", iF.Revision);
                                xmlWrt.WriteElementString("Description", iF.Description);
                                xmlWrt.WriteElementString("ClockType", iF.Clock.ToString());
                                xmlWrt.WriteElementString("TriggerType", iF.Trigger.ToString());

                                // Sequence Entry Table

                                xmlWrt.WriteStartElement("SequenceTable");

                                    // The serialised list's root element is ArrayOfSeqEntry, which
                                    // is the name ReadFromFile searches for.
                                    XmlSerializer xmlSer = new XmlSerializer(iF.SeqList.GetType());
                                    xmlSer.Serialize(xmlWrt, iF.SeqList);

                                    xmlWrt.WriteElementString("SequenceTermination", iF.SeqTerm.ToString());
                                    xmlWrt.WriteElementString("SequenceTerminationIndex", iF.SeqTermIndex.ToString());

                                xmlWrt.WriteEndElement();

                                // Write image list for each file load

                                xmlWrt.WriteStartElement("ImageTable");

                                    // ImageCount comes before the images so that the reader knows
                                    // how many blank images to add.
                                    xmlWrt.WriteElementString("ImageCount", iF.Count.ToString());
                                    //
                                    // Loop for each image in file load
                                    //
                                    for (int j = 0; j < iF.Count; j++)
                                    {
                                        xmlWrt.WriteStartElement("Image");

                                            OBVATOImage img = iF.getImage(j);

                                            xmlWrt.WriteElementString("ImageName", img.Name);
                                            xmlWrt.WriteElementString("ImageIndex", img.Index.ToString());
                                            // NumChannels decides how many Channel elements
                                            // follow, both when writing and when reading.
                                            xmlWrt.WriteElementString("NumChannels", img.Channels.ToString());
                                            xmlWrt.WriteElementString("Description", img.Desc);
                                            xmlWrt.WriteElementString("NumPoints", img.PointCount.ToString());
                                            xmlWrt.WriteElementString("SyncStyle", img.SyncType.ToString());

                                            xmlWrt.WriteStartElement("SyncBitsDelayed");                        //SDO bits delayed

                                            for (int g = 0; g < 12; g++)
                                            {
                                                // bool.ToString gives "True" or "False". Lowering it
                                                // gives the "true"/"false" form that
                                                // ReadElementContentAsBoolean parses.
                                                xmlWrt.WriteElementString("bit"+g.ToString(), img.getSDORBit(g).ToString().ToLower());
                                            }

                                            xmlWrt.WriteEndElement();

                                                for (int iCh = 0; iCh < img.Channels; iCh++)
                                                {
                                                xmlWrt.WriteStartElement("Channel" + iCh.ToString());

                                                    xmlWrt.WriteElementString("SyncType", img.getSDORCtrl(iCh).ToString());

                                                    foreach (imgPoint ip in img.PointList)                      // Disk format is ALL channels in a set
                                                    {
                                                        ip.Channel = iCh;                                       // Set current channel
                                                    }

                                                    xmlSer = new XmlSerializer(img.PointList.GetType());        // Disk format is ALL channels in a set
                                                    // The point list is serialised once per channel,
                                                    // each time after Channel was set to that channel's
                                                    // index, so the file holds Channels copies of it.
                                                    // The reader takes channel iCh from copy iCh.
                                                    xmlSer.Serialize(xmlWrt, img.PointList);

                                                    xmlWrt.WriteEndElement();
                                                }
                                        xmlWrt.WriteEndElement();
                                    }
                                    xmlWrt.WriteEndElement();                                   // close ImageTable element

                            xmlWrt.WriteEndElement();                                           // Close ImageFile element
                        }
                        xmlWrt.WriteEndElement();                                               // Close Image Project element
                        xmlWrt.WriteEndDocument();
                    }
                    catch
                    {
                        return false;                                                           // IO exception.
                    }    
                }
                // The MemoryStream now contains UTF-encoded data, but may not be written to disk.
                // Data is now compressed into a file

                try
                {
                    // File.Create replaces any existing file of that name and uses a 4096-byte
                    // buffer.
                    using (FileStream outStr = File.Create(name, 4096))
                    {
                        if (name.EndsWith(".xml"))
                        {
                            // ToArray returns the bytes written so far, and their count equals
                            // memStr.Length.
                            outStr.Write(memStr.ToArray(), 0, (int)memStr.Length);
                        }
                        else
                        {
                            using (GZipStream compStr = new GZipStream(outStr, CompressionMode.Compress))
                            {
                                compStr.Write(memStr.ToArray(), 0, (int)memStr.Length);
                                // Disposing the GZipStream at the end of the using block writes
                                // the final compressed data to outStr.
                                compStr.Flush();
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
            // Reached only when both the XML build and the file write finished without an
            // exception.
            return true;
        }
    }
}
