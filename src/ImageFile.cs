/*
 * Holds an image set, a sequence table and clock, trigger and termination settings, and converts
 * them to and from a binary file. Export writes a 4096-byte header region and then one data block
 * per image. The header region holds a fixed header, one table entry per image, the sequence table
 * with its terminator, and zero padding. Import reads the same layout back. The list-editing
 * methods call SortByIndex so that list positions follow Index order, and Export relies on that
 * order for the image table and the block offsets. Sequence entries name their image, and Export
 * turns that name into the image's Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32;

namespace ImageFileGenerator
{
    public class ImageFile
    {
        private string imageFileName = "";
        private DateTime created, modified;
        private string author = "";
        private string company = "";
        private string revision = "";
        private string description = "";
        private ImgClock imgClock;
        /// <summary>
        /// Clock defaults to Internal, the first enum member, and trigger to Continuous, so a new
        /// object exports trigger code 3.
        /// </summary>
        private ImgTrigger imgTrigger = ImageFile.ImgTrigger.Continuous;
        private List<OBVATOImage> images = new List<OBVATOImage>();
        /// <summary>
        /// Public so callers can edit entries directly; Export refuses to write the file if any
        /// entry's Name is missing from the images.
        /// </summary>
        public List<SeqEntry> SeqList = new List<SeqEntry>();
        /// <summary>
        /// Termination mode and its index follow the 0xFF end marker; Export always writes the
        /// index as two bytes, while Import reads it only for RepeatFrom and RepeatIdx.
        /// </summary>
        private SeqEntry.SeqTermType seqTerm;
        private int seqTermIndex;

        /// <summary>
        /// Exactly eight ASCII bytes; Import reads eight bytes and compares them with this string
        /// to recognise the file.
        /// </summary>
        private static readonly string FileID = "obvaTo_I";
        /// <summary>
        /// Written as a two-byte field after the identifier; Import skips it without checking.
        /// </summary>
        private static readonly ushort ProtocolVer = 1;

        public ImageFile()
        {
            imageFileName = "New Image File";
            created = DateTime.Now;
            modified = DateTime.Now;
            author = Environment.UserName;
            // Company is read from the machine's registered organisation value in the registry,
            // with an empty default.
            company = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "RegisteredOrganization", "");
            revision = "A";
            description = "No Description for this Image File";
        }

        public string ImageFileName
        {
            get { return imageFileName; }
            set { imageFileName = value; }
        }

        public string Created
        {
            get { return created.ToString(); }
            // Parsed with Convert.ToDateTime, so the string must be in a form the current culture
            // accepts, such as one the getter produced; otherwise a FormatException is raised.
            set { created = Convert.ToDateTime(value); }
        }

        public string Modified
        {
            get { return modified.ToString(); }
            // Any assignment stamps the current time; the assigned string itself is not used.
            set { modified = DateTime.Now; }
        }

        public string Author
        { 
            get { return author; }
            set { author = value; }
        }

        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        public string Revision
        { 
            get { return revision; }
            set { revision = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public ImgClock Clock
        {
            get { return imgClock; }
            set { imgClock = value; }
        }

        public ImgTrigger Trigger
        {
            get { return imgTrigger; }
            set { imgTrigger = value; }
        }

        public SeqEntry.SeqTermType SeqTerm
        {
            get { return seqTerm; }
            set { seqTerm = value; }
        }

        public int SeqTermIndex
        {
            get { return seqTermIndex; }
            set { seqTermIndex = value; }
        }


        //Supported Clock types
        public enum ImgClock { Internal, External };

        //Supported Trigger Types
        public enum ImgTrigger { Delay = 0, External = 1, Internal = 2, Continuous = 3 };

        //Trigger header data bytes
        private static readonly byte[] headerCtrlBytes = new byte[13]
        {
            0x0,0xF4,0x1,0xD0,0x0,0x0,0x2,0x20,0x0,0x3,0x0,0x3,0x0
        };

        //Properties for Images list
        public int Count //Number of Images in the set
        {
            get { return images.Count; }
        }

        public OBVATOImage getImage(int idx)
        {
            // idx is a list position, which matches Index order only after one of the sorting
            // methods has run.
            return images[idx];
        }

        public void putImage(int idx, OBVATOImage new_img)
        {
            // Replaces the entry without re-sorting, so a new image with a different Index leaves
            // the list out of order until the next sort.
            images[idx] = new_img;
        }

        public void AddImage(OBVATOImage new_img)
        {
            // Sorting first keeps the existing images in Index order; the new image is appended
            // with whatever Index it already carries and only moves into place at the next sort.
            SortByIndex();

            images.Add(new_img);
        }

        public void InsertImage(int idx, OBVATOImage new_img)
        {
            SortByIndex();

            foreach (OBVATOImage i in images)
            {
                // Every image at or after the new image's Index moves up one so the values stay
                // distinct; e.g. inserting Index 1 into 0,1,2 turns them into 0,2,3 before the new
                // image goes to list position idx.
                if (i.Index >= new_img.Index) i.Index = i.Index + 1;
            }

            images.Insert(idx, new_img);
        }

        public void RemoveImage(int idx)
        {
            SortByIndex();
            // idx is a list position after sorting, and the loop below compares it with Index
            // values; with Indexes 0 to 3, removing position 1 leaves 0,2,3, which become 0,1,2.
            images.RemoveAt(idx);

            foreach (OBVATOImage i in images)
            {
                if (i.Index >= idx) i.Index = i.Index - 1;
            }
        }

        public void AdvanceImage(int idx)
        {
            SortByIndex();

            // Trading Index values with the previous image and re-sorting moves the image one
            // place earlier; e.g. at idx 2 the pair 1,2 becomes 2,1 and the second sort swaps
            // their positions. An idx of 0 or out of range changes nothing.
            if ((idx > 0) && (idx < images.Count))
            {
                images[idx-1].Index = images[idx-1].Index + 1;
                images[idx].Index = images[idx].Index - 1;
            }

            SortByIndex();
        }

        public void RetardImage(int idx)
        {
            SortByIndex();

            // Mirror of AdvanceImage: the image trades Index with its successor, so the last
            // position and any out-of-range idx change nothing.
            if ((idx >= 0) && (idx < images.Count-1))
            {
                images[idx].Index = images[idx].Index + 1;
                images[idx+1].Index = images[idx+1].Index - 1;
            }

            SortByIndex();
        }

        private void SortByIndex()
        {
            // Orders by Index only; List.Sort is not stable, so images sharing an Index may come
            // out in either order.
            images.Sort(new Comparison<OBVATOImage>
            ((x, y) => 
                x.Index.CompareTo(y.Index))
            );
        }

        //Properties for Sequence list
        public int SeqCount
        {
            get { return SeqList.Count; }
            set
            {
                // Growing appends default entries and shrinking drops entries from the end,
                // keeping the earlier ones.
                if (value > SeqList.Count)
                {
                    for (int i = SeqList.Count; i < value; i++)
                    {
                        SeqList.Add(new SeqEntry());
                    }
                }
                else if (SeqList.Count > value)
                {
                    SeqList.RemoveRange(value, SeqList.Count - value);
                }
            }
        }

        /// <summary>
        /// Returns true on success, or false with a message in s. A sequence name missing from the
        /// images is rejected before any file is created, so an existing file is left untouched.
        /// </summary>
        public bool Export(string FileName, out string s)
        {
            s = "";

            // The names are listed in Index order, the order the blocks are written in below.
            SortByIndex();
            List<string> names = new List<string>();
            foreach (OBVATOImage im in images)
            {
                names.Add(im.Name);
            }

            foreach(SeqEntry sq in SeqList)
            {
                if (!names.Contains(sq.Name))
                {
                    s = "Unmatched Image Name in Sequence Table";
                    return false;
                }
            }

            FileStream fout;
            try
            {
                //Create the image file for writing
                fout = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            }
            catch
            {
                // Any exception while creating the file, such as a bad path or denied access, gets
                // this same message.
                s = "File I/O Error";
                return false;
            }

            BinaryWriter Write2Img = new BinaryWriter(fout);
            try
            {
                // The header is the 8-byte identifier, 2-byte version, 2-byte image count, 2-byte
                // trigger code and 50 zero bytes, 64 (0x40) bytes in all.
                Write2Img.Write(System.Text.Encoding.ASCII.GetBytes(FileID)); //OBVATO Image File identifier
                
                // Reversing the BitConverter bytes puts the most significant byte first on a
                // little-endian host; the file's multi-byte fields use that order.
                Write2Img.Write(BitConverter.GetBytes(ProtocolVer).Reverse().ToArray()); //Protocol version numbers for OBVATO firmware
                Write2Img.Write(BitConverter.GetBytes((ushort)(images.Count)).Reverse().ToArray()); //Number of images in the file

                // The code is the trigger's enum value plus 4 for an external clock; e.g. External
                // clock with Internal trigger gives 2 + 4 = 6, and Import splits it back by bit 2
                // and the low two bits.
                ushort trig = 0;
                switch (imgClock)
                {
                    case ImgClock.Internal:
                        switch (imgTrigger)
                        {
                            case ImgTrigger.Delay: trig = 0; break;
                            case ImgTrigger.External: trig = 1; break;
                            case ImgTrigger.Internal: trig = 2; break;
                            case ImgTrigger.Continuous: trig = 3; break;
                        }
                        break;
                    case ImgClock.External:
                        switch (imgTrigger)
                        {
                            case ImgTrigger.Delay: trig = 4; break;
                            case ImgTrigger.External: trig = 5; break;
                            case ImgTrigger.Internal: trig = 6; break;
                            case ImgTrigger.Continuous: trig = 7; break;
                        }
                        break;
                }

                Write2Img.Write(BitConverter.GetBytes(trig).Reverse().ToArray());
                                
                for (int v = 0; v < 50; v++)
                {
                    Write2Img.Write((byte)0); // Padding for remainder of this sections
                }

                // The table entries, and the blocks written later, must follow Index order, as the
                // list was sorted above. Start offsets are counted from the 4096-byte mark.
                uint start_pt = 0;
                // Each table entry is 8 bytes: the Index byte, a 3-byte point count and a 4-byte
                // start offset.
                foreach (OBVATOImage i in images) // Write out all the images IVA data
                {
                    Write2Img.Write((byte)(i.Index)); // Index Position for this image

                    byte[] npts = BitConverter.GetBytes((uint)(i.PointCount));
                    // Only the low 24 bits of the point count are stored, most significant first;
                    // on a little-endian host npts[2] holds bits 16 to 23.
                    Write2Img.Write(npts[2]); // Number of points in this image
                    Write2Img.Write(npts[1]);
                    Write2Img.Write(npts[0]); 
                    
                    Write2Img.Write(BitConverter.GetBytes(start_pt).Reverse().ToArray()); // Start position for this Image
                                        
                    // A block is a 16-byte header plus 16 bytes per point per channel; e.g. 10
                    // points on 2 channels take 16 + 320 = 336 bytes, so the next image starts at
                    // offset 336, file position 4432.
                    start_pt += (uint)(16 + ((i.PointCount * 16)*i.Channels));
                }

                foreach (SeqEntry se in SeqList)
                {
                    // The name check above ensures a match; with duplicate names the first image
                    // in Index order is used, and since names and images share the sorted order,
                    // si indexes both.
                    int si = names.IndexOf(se.Name);

                    Write2Img.Write((byte)(images[si].Index));
                    Write2Img.Write((byte)se.Rpts);
                    Write2Img.Write(BitConverter.GetBytes((ushort)(se.SyncDelInt)).Reverse().ToArray());
                    // Each sequence entry is 8 bytes; the fourth field holds the internal
                    // oscillator value or the clock divider depending on the clock, and Import
                    // loads it into both.
                    if (imgClock == ImgClock.Internal)
                    {
                        Write2Img.Write(BitConverter.GetBytes((ushort)(se.IntOscInt)).Reverse().ToArray());
                    }
                    else
                    {
                        Write2Img.Write(BitConverter.GetBytes((ushort)(se.ClkDiv)).Reverse().ToArray());
                    }
                    Write2Img.Write(BitConverter.GetBytes((ushort)(se.ImgDelayInt)).Reverse().ToArray());
                }
                // The terminator is 4 bytes: this marker, a termination code and a 2-byte index.
                Write2Img.Write((byte)0xFF); //Marks the end of the sequence table
                switch (seqTerm)
                {
                    case SeqEntry.SeqTermType.Stop:
                        Write2Img.Write((byte)0);
                        break;
                    case SeqEntry.SeqTermType.RepeatAll:
                        Write2Img.Write((byte)1);
                        break;
                    case SeqEntry.SeqTermType.RepeatFrom:
                        Write2Img.Write((byte)2);
                        break;
                    case SeqEntry.SeqTermType.RepeatIdx:
                        Write2Img.Write((byte)3);
                        break;
                    case SeqEntry.SeqTermType.RepeatNTT:
                        Write2Img.Write((byte)4);
                        break;
                }
                // With this index field the header region totals 0x40 + 8 per image + 8 per
                // sequence entry + 4 bytes, and the loop below pads with zeros up to 4096; e.g. 3
                // images and 5 entries use 64 + 24 + 40 + 4 = 132 bytes, leaving 3964 zeros.
                Write2Img.Write(BitConverter.GetBytes((ushort)(seqTermIndex)).Reverse().ToArray());

                //Padding for 4kB of zeros here
                for (int v = 0x40 + (images.Count * 8) + (SeqList.Count * 8) + 4; v < 4096; v++)
                {
                    Write2Img.Write((byte)0); // Padding for remainder of this sections
                }

                foreach (OBVATOImage i in images)
                {
                    //Image Header
                    byte header = 0x40;
                    // The channel count goes in the low four bits, e.g. 2 channels give 0x42;
                    // Import reads back only that nibble.
                    header |= (byte)(i.Channels & 0x0f);

                    Write2Img.Write(header);

                    //Export Sync word
                    ushort syncword = 0x0;
                    // Sync word: type code in the top nibble (0x5000 Level, 0x6000 Pulse, 0
                    // otherwise) and the 12 SDOR bits below it, bit b set when getSDORBit(b) is
                    // true.
                    if (i.SyncType == OBVATOImage.SDORTypes.Level)
                    {
                        syncword = 0x5000;
                    }
                    else if (i.SyncType == OBVATOImage.SDORTypes.Pulse)
                    {
                        syncword = 0x6000;
                    }

                    for (int b = 0; b < 12; b++)
                    {
                        if (i.getSDORBit(b) == true)
                        {
                            syncword |= (ushort)(1 << b);
                        }
                    }

                    Write2Img.Write(BitConverter.GetBytes(syncword).Reverse().ToArray());

                    //Write the standard header control bytes out of the const array
                    foreach (byte b in headerCtrlBytes)
                    {
                        Write2Img.Write(b);
                    }

                    //Write the 16 byte IVA group commands out
                    for (int x = 0; x < i.PointCount; x++)
                    {
                        // Each point yields one 16-byte group per channel: 2-byte data word, a
                        // zero byte, the channel address byte, then 0x4 with a 4-byte frequency,
                        // 0x5 with a 2-byte phase and 0x6 with a 3-byte amplitude.
                        imgPoint pt = i.PointList[x];
                        for (int ch = 0; ch < i.Channels; ch++)
                        {
                            // Channel is set before SyncData, Frequency, Phase and Amplitude are
                            // read, so those reads happen with the point switched to this channel.
                            pt.Channel = ch;
                            ushort databytes = 0; //Build each 16 bit word as described by functional docs
                            // The top nibble comes from the channel's SDOR control (0x3 to 0x6)
                            // and stays 0 if none matches; the low 12 bits are the point's sync
                            // data.
                            switch (i.getSDORCtrl(ch)) //Build the upper part of the data packet first
                            {
                                case OBVATOImage.SDORCtrl.NoSync:
                                    databytes = 0x3000; break;
                                case OBVATOImage.SDORCtrl.Digital:
                                    databytes = 0x4000; break;
                                case OBVATOImage.SDORCtrl.DAC0:
                                    databytes = 0x5000; break;
                                case OBVATOImage.SDORCtrl.DAC1:
                                    databytes = 0x6000; break;
                            }

                            databytes |= (ushort)(pt.SyncData & 0xFFF);

                            Write2Img.Write(BitConverter.GetBytes(databytes).Reverse().ToArray());
                            Write2Img.Write((byte)0);
                            // One address bit per channel above 0x4: channel 0 gives 0x14, channel
                            // 1 0x24, channel 3 0x84; Import finds the channel from bits 0x10 to
                            // 0x80.
                            Write2Img.Write((byte)(0x4 + (0x10 << ch)));

                            Write2Img.Write((byte)0x4);
                            Write2Img.Write(BitConverter.GetBytes(pt.Frequency).Reverse().ToArray());

                            Write2Img.Write((byte)0x5);
                            Write2Img.Write(BitConverter.GetBytes((ushort)(pt.Phase)).Reverse().ToArray());

                            Write2Img.Write((byte)0x6);

                            // Only 12 amplitude bits are kept and bit 12 (0x1000) is set; e.g.
                            // amplitude 0x345 becomes 0x001345, written as 00 13 45. Import clears
                            // that bit again.
                            uint amplitude = (pt.Amplitude & 0xFFF) | 0x1000;
                            byte[] amp = BitConverter.GetBytes(amplitude);
                            Write2Img.Write(amp[2]);
                            Write2Img.Write(amp[1]);
                            Write2Img.Write(amp[0]);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // Only IOException becomes a message here; other exceptions propagate, though
                // finally still closes both streams.
                s = "Error accessing Image File.";
                return false;
            }
            finally //Close the file when I am done
            {
                Write2Img.Close();
                fout.Close();
            }

            return true;
        }
        
        public bool Export (string FileName)
        {
            string s;
            // Convenience overload that discards the failure message.
            return Export(FileName, out s);
        }

        byte[] ReadBytes(BinaryReader br, int i)
        {
            // BinaryReader.ReadBytes returns a shorter array at end of stream rather than
            // throwing, so this turns a short read into EndOfStreamException, which Import reports
            // as a truncated file.
            byte[] ba = br.ReadBytes(i);
            if (ba.Length < i) throw new EndOfStreamException();
            return ba;
        }

        byte ReadByte(BinaryReader br)
        {
            return ReadBytes(br, 1)[0];
        }

        /// <summary>
        /// Replaces the images, sequence list, clock, trigger and termination settings with the
        /// file's contents and returns false with a message in s on failure; name, author,
        /// description and other metadata are not in the file and keep their values.
        /// </summary>
        public bool Import(string FileName, out string s)
        {
            s = "";
            FileStream fin;
            try
            {
                //Open the image file for reading
                fin = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch
            {
                s = "File I/O Error";
                return false;
            }

            BinaryReader Read4Img = new BinaryReader(fin);
            
            try
            {
                byte[] temp = new byte[4];

                // Only the identifier is checked; the 2-byte version after it is skipped.
                if (!System.Text.Encoding.ASCII.GetString(ReadBytes(Read4Img, 8)).Equals(FileID)) //Should be OBVATO Image File identifier
                {
                    s = "Not an Telbevia .IHH Image File";
                    return false;
                }
                ReadBytes(Read4Img, 2);

               ushort numimgs = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0); //Number of images in the file
                images.Clear();
                // The file stores no names, so placeholders get generated ones; Index and
                // PointCount are overwritten from the image table next, and sequence entries are
                // later named after these placeholders.
                for (int i = 0; i < numimgs; i++)
                {
                    OBVATOImage img = new OBVATOImage();
                    img.Name = "Imported Image #" + (i + 1).ToString();
                    img.Index = i;
                    img.PointCount = 2;
                    AddImage(img);
                }

                ushort trig = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);

                // Bit 2 selects the clock and the low two bits the trigger, reversing Export's
                // encoding; e.g. code 6 gives External clock with Internal trigger.
                if ((trig & 0x04) == 0x04) { imgClock = ImageFile.ImgClock.External; }
                else { imgClock = ImageFile.ImgClock.Internal; }

                switch (trig & 0x3)
                {
                    case 0: imgTrigger = ImageFile.ImgTrigger.Delay; break;
                    case 1: imgTrigger = ImageFile.ImgTrigger.External; break;
                    case 2: imgTrigger = ImageFile.ImgTrigger.Internal; break;
                    case 3: imgTrigger = ImageFile.ImgTrigger.Continuous; break;
                }

                ReadBytes(Read4Img, 50);

                List<UInt32> ptrs = new List<uint>();
                // Table entries fill images in file order; the 3-byte point count is assembled
                // into temp low byte first with a zero top byte before BitConverter.ToInt32.
                for (int i = 0; i < images.Count; i++)
                {
                    images[i].Index = ReadByte(Read4Img);
                    temp[2] = ReadByte(Read4Img);
                    temp[1] = ReadByte(Read4Img);
                    temp[0] = ReadByte(Read4Img);
                    temp[3] = 0;
                    images[i].PointCount = BitConverter.ToInt32(temp, 0);
                    ptrs.Add(BitConverter.ToUInt32((ReadBytes(Read4Img, 4)).Reverse().ToArray(), 0));
                }

                List<int> flist = new List<int>();
                // Index values in table order, used to map each sequence entry's image byte back
                // to an image name.
                foreach (OBVATOImage i in images) { flist.Add(i.Index); }

                byte imgn;
                SeqList.Clear();
                int j = 0;
                do
                {
                    // Reading stops at the 0xFF marker; a file without one runs to the end of the
                    // stream and fails with EndOfStreamException.
                    imgn = ReadByte(Read4Img);
                    if (imgn == 255)
                    {
                        byte stt = ReadByte(Read4Img);
                        switch (stt)
                        {
                            case 0: seqTerm = SeqEntry.SeqTermType.Stop; break;
                            case 1: seqTerm = SeqEntry.SeqTermType.RepeatAll; break;
                            case 2: seqTerm = SeqEntry.SeqTermType.RepeatFrom; break;
                            case 3: seqTerm = SeqEntry.SeqTermType.RepeatIdx; break;
                            case 4: seqTerm = SeqEntry.SeqTermType.RepeatNTT; break;
                            // Unknown termination codes fall back to Stop.
                            default: seqTerm = SeqEntry.SeqTermType.Stop; break;
                        }

                        seqTermIndex = 0;
                        // For other modes the 2-byte index is left unread, which the absolute seek
                        // to each image block makes harmless.
                        if ((seqTerm == SeqEntry.SeqTermType.RepeatFrom) || (seqTerm == SeqEntry.SeqTermType.RepeatIdx))
                        {
                            seqTermIndex = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                        }
                    }
                    else
                    {
                        SeqList.Add(new SeqEntry());

                        int ind = flist.IndexOf(imgn);
                        // An image byte matching no table Index yields the name "<null>", which a
                        // later Export rejects unless an image carries that name.
                        if (ind == -1) SeqList[j].Name = "<null>";
                        else SeqList[j].Name = images[ind].Name;

                        SeqList[j].Rpts = ReadByte(Read4Img);
                        SeqList[j].SyncDelInt = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                        SeqList[j].IntOscInt = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                        // The file holds one field for either value, so both get it and Export
                        // picks whichever the clock needs.
                        SeqList[j].ClkDiv = SeqList[j].IntOscInt;
                        SeqList[j].ImgDelayInt = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                        j++;
                    }
                } while (imgn != 255);

                int ix = 0;
                foreach (UInt32 p in ptrs)
                {
                    OBVATOImage img = images[ix++];
                    // Stored offsets count from the end of the 4096-byte header region.
                    uint ptr = p + 4096;
                    if (p < Read4Img.BaseStream.Length)
                    {
                        Read4Img.BaseStream.Seek(ptr, SeekOrigin.Begin);
                    }
                    else
                    {
                        s = "Unable to seek to Image Location. File Corrupt?";
                        return false;
                    }

                    // Only the low nibble holds the channel count.
                    img.Channels = (ReadByte(Read4Img) & 0xf);
                    ushort syncword = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                    // The type comes from the word's range (0x6000 and up is Pulse, 0x5000 and up
                    // is Level); below that SyncType keeps its current value.
                    if (syncword >= 0x6000)
                    {
                        img.SyncType = OBVATOImage.SDORTypes.Pulse;
                    }
                    else if (syncword >= 0x5000)
                    {
                        img.SyncType = OBVATOImage.SDORTypes.Level;
                    }

                    for (int x = 0; x < 12; x++)
                    {
                        if ((syncword & (1 << x)) == (1 << x)) img.setSDORBit(x, true);
                        else img.setSDORBit(x, false);
                    }

                    // The fixed control bytes are skipped without checking their contents.
                    ReadBytes(Read4Img, headerCtrlBytes.Length);
                    for (int k = 0; k < img.PointCount; k++)
                    {
                        imgPoint pt = img.PointList[k];
                        for (int l = 0; l < img.Channels; l++)
                        {
                            ushort dbyte = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                            ReadByte(Read4Img);
                            byte addr = ReadByte(Read4Img);

                            // The channel is the lowest address bit set among 0x10 to 0x80; if
                            // none is set, Channel keeps its previous value.
                            if ((addr & 0x10) == 0x10) { pt.Channel = 0; }
                            else if ((addr & 0x20) == 0x20) { pt.Channel = 1; }
                            else if ((addr & 0x40) == 0x40) { pt.Channel = 2; }
                            else if ((addr & 0x80) == 0x80) { pt.Channel = 3; }

                            // SDOR control is per channel, so it is taken from the first point's
                            // data words only.
                            if (k == 0) // Set Sync Bits
                            {
                                if (dbyte >= 0x6000)
                                {
                                    img.setSDORCtrl(pt.Channel, OBVATOImage.SDORCtrl.DAC1);
                                }
                                else if (dbyte >= 0x5000)
                                {
                                    img.setSDORCtrl(pt.Channel, OBVATOImage.SDORCtrl.DAC0);
                                }
                                else if (dbyte >= 0x4000)
                                {
                                    img.setSDORCtrl(pt.Channel, OBVATOImage.SDORCtrl.Digital);
                                }
                                else if (dbyte >= 0x3000)
                                {
                                    img.setSDORCtrl(pt.Channel, OBVATOImage.SDORCtrl.NoSync);
                                }
                            }

                            pt.SyncData = (uint)(dbyte & 0xFFF);
                            ReadByte(Read4Img);

                            pt.Frequency = BitConverter.ToUInt32((ReadBytes(Read4Img, 4)).Reverse().ToArray(), 0);
                            ReadByte(Read4Img);
                            pt.Phase = BitConverter.ToUInt16((ReadBytes(Read4Img, 2)).Reverse().ToArray(), 0);
                            ReadByte(Read4Img);

                            temp = new byte[4];
                            temp[2] = ReadByte(Read4Img);
                            temp[1] = ReadByte(Read4Img);
                            temp[0] = ReadByte(Read4Img);
                            temp[3] = 0;

                            // Clears bit 12, the flag Export adds to every amplitude.
                            temp[1] = (byte)(temp[1] & 0xef);

                            pt.Amplitude = BitConverter.ToUInt32(temp, 0);
                        }
                    }
                }
            }
            catch (EndOfStreamException)
            {
                s = "Reached End of Image File Unexpectedly!";
                return false;
            }
            catch (IOException)
            {
                s = "Error accessing Image File."; 
                return false;
            }
            finally //Close the file when I am done
            {
                Read4Img.Close();
                fin.Close();
            }
            
            return true;
        }
    }

}
