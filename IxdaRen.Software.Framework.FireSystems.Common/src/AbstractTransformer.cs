/*
 * Reads the header of a panel byte image and builds a panel object from it. GetFileType skims the
 * header only far enough to reach the model name and maps it to a PanelModels value.
 * TransformHeader reads every header field in order, advancing a caller-owned index, and asks
 * PanelFactory for a panel carrying the model, version and firmware details. ReadBytes is a
 * protected helper that decodes an ASCII, UTF-16 or Int16 value at the index and moves the index
 * past it. Integers are read with BitConverter, so they follow the machine's byte order.
 */
using System;
using System.Text;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    public abstract class AbstractTransformer
    {
       #region Constructors
       public AbstractTransformer()
       { }
       #endregion

        #region Public Methods
        /// <summary>
        /// Walks the header in the layout TransformHeader reads: a 2-byte signature and three
        /// 4-byte ints, then three length-prefixed strings are skipped and the fourth is read as
        /// the model name. Each prefix is a 4-byte Int32 byte count.
        /// </summary>
        public static PanelModels GetFileType(byte[] data)
        {
            // The data array is not changed, and the walk uses its own local index, so it always
            // starts at byte 0.
            int currentIndex = 0;
            int offset = 0;
            string modelData = string.Empty;

            offset = 2;
            currentIndex += offset;

            offset = 4;
            currentIndex += offset;

            offset = 4;
            currentIndex += offset;

            offset = 4;
            currentIndex += offset;

            // The fixed part is 2 + 4 + 4 + 4 = 14 bytes, so the first prefix sits at index 14. If
            // that prefix is 5, the index moves to 18 past the prefix and then to 23 past the
            // string.
            offset = BitConverter.ToInt32(data, currentIndex);
            currentIndex += 4;

            currentIndex += offset;

            offset = BitConverter.ToInt32(data, currentIndex);
            currentIndex += 4;

            currentIndex += offset;

            offset = BitConverter.ToInt32(data, currentIndex);
            currentIndex += 4;

            currentIndex += offset;

            offset = BitConverter.ToInt32(data, currentIndex);
            currentIndex += 4;
            // Unlike ReadBytes, this string is not trimmed, so any padding stays in the name and
            // reaches Enum.Parse.
            modelData += Encoding.ASCII.GetString(data, currentIndex, offset);
            

            // Names starting with "IFP" have every "K" replaced by "000", so "IFP2K" becomes
            // "IFP2000". Any other name gets "SK" prepended, so "5600" becomes "SK5600".
            // Enum.Parse throws ArgumentException if the result is not a PanelModels member name.
            if (modelData.StartsWith("IFP"))
            {
                modelData = modelData.Replace("K", "000");
            }
            else if (!modelData.StartsWith("IFP"))
            {
                modelData = "SK" + modelData;
            }
            return (PanelModels)Enum.Parse(typeof(PanelModels), modelData);
        }

        /// <summary>
        /// Both Transform overloads throw unless a derived class overrides them.
        /// </summary>
        public virtual Network Transform(byte[] data)
        {
            throw new NotImplementedException();
        }

        public virtual byte[] Transform(Network network)
        {
            throw new NotImplementedException();
        }
       

        #region Parse Nodes
        /// <summary>
        /// For Unicode, length counts characters, so 2 * length bytes are consumed. For Int16, two
        /// bytes are always read, but idx advances by length. An unlisted type returns null and
        /// leaves idx unchanged.
        /// </summary>
        protected object ReadBytes(byte[] data, ref int idx, int length, TransformTypes type)
        {
            object retVal = null; 
            switch (type)
            {
                case TransformTypes.ASCII:
                    // Strips NUL padding and spaces from both ends after decoding.
                    retVal = Encoding.ASCII.GetString(data, idx, length).Trim(new char[]{'\0', ' '});
                    idx += length;
                    break;
                case TransformTypes.Unicode:
                    // Characters with no ASCII form become '?' during conversion, and Trim then
                    // removes them from the ends along with NULs and spaces.
                    retVal = Encoding.ASCII.GetString(Encoding.Convert(Encoding.Unicode, Encoding.ASCII, data, idx, length * 2)).Trim(new char[] { '\0', '?',' ' });
                    idx += length * 2;
                    break;
                case TransformTypes.Int16:
                    retVal = BitConverter.ToInt16(data, idx);
                    idx += length;
                    break;
            }
            return retVal;
        }
        #endregion


        /// <summary>
        /// Because idx is passed by ref, the caller can keep reading straight after the header. The
        /// header size, BACnet value, serial number, platform and style number are read only to
        /// step past them.
        /// </summary>
        public AbstractPanel TransformHeader(byte[] data, ref int idx)
        {
            int length = 2;
            string versionSignature = Encoding.ASCII.GetString(data, idx, length);
            idx += length;

            length = 4;
            int sizeOfHeader = BitConverter.ToInt32(data, idx);
            idx += length;

            length = 4;
            int panelVersion = BitConverter.ToInt32(data, idx);
            idx += length;

            length = 4;
            int isBACNetConfigured = BitConverter.ToInt32(data, idx);
            idx += length;


            length = BitConverter.ToInt32(data, idx);
            idx += 4;
            string serialNumber = Encoding.ASCII.GetString(data, idx, length);
            idx += length;

            length = BitConverter.ToInt32(data, idx);
            idx += 4;
            string platform = Encoding.ASCII.GetString(data, idx, length);
            idx += length;

            length = BitConverter.ToInt32(data, idx);
            idx += 4;
            string styleNumber = Encoding.ASCII.GetString(data, idx, length);
            idx += length;

            length = BitConverter.ToInt32(data, idx);
            idx += 4;
            string modelName = Encoding.ASCII.GetString(data, idx, length);
            idx += length;

            length = BitConverter.ToInt32(data, idx);
            idx += 4;
            string firmware = Encoding.ASCII.GetString(data, idx, length);
            idx += length;

            length = BitConverter.ToInt32(data, idx);
            idx += 4;
            string firmwareDate = Encoding.ASCII.GetString(data, idx, length);
            idx += length;


            // These three ints move idx 12 bytes further; their values are not used.
            length = 4;
            int sysPrintVersion = BitConverter.ToInt32(data, idx);
            idx += length;

            length = 4;
            int osPrintVersion = BitConverter.ToInt32(data, idx);
            idx += length;

            length = 4;
            int mapPrintVersion = BitConverter.ToInt32(data, idx);
            idx += length;

            AbstractPanel retVal = null;
            // Uses the same name mapping as GetFileType.
            if(modelName.StartsWith("IFP"))
            {
                modelName = modelName.Replace("K", "000");
                retVal = PanelFactory.CreatePanel((PanelModels)Enum.Parse(typeof(PanelModels), modelName));
            }
            else
            {
                retVal = PanelFactory.CreatePanel((PanelModels)Enum.Parse(typeof(PanelModels), "SK" + modelName));
            }

            try
            {
                // Each property is set in its own try, so a failing setter does not stop the ones
                // after it, and its exception is discarded. The stored model name is the signature
                // joined to the mapped name without the "SK" prefix, so signature "AB" and name
                // "5600" give "AB5600".
                retVal.ModelName = versionSignature + modelName;
            }
            catch{ }
            try
            {
                retVal.Version = panelVersion.ToString();
            }
            catch { }
            try
            {
                retVal.FirmwareVersion = firmware;
            }
            catch { }
            try
            {
                retVal.FirmwareDate = firmwareDate;
            }
            catch { }

            return retVal;
        }
        #endregion


        #region Protected Members
        /// <summary>
        /// Addressable Flags
        /// </summary>
        protected enum AddressableGroupFlags
	    {
	        /// <summary>
	        /// Each value is a separate bit, so several flags can be combined in one word. Bits
	        /// 0x20 to 0x80 are unassigned.
	        /// </summary>
	        IN_USE = 1,
	        LATCHING = 2,
	        SILENCING_1 = 4,
	        SILENCING_2 = 8,
	        SILENCING_3 = 0x10,
	        MANUAL_PULL = 0x100,
	        FIRE_DRILL = 0x200,
	        AUX1 = 0x400,
	        AUX2 = 0x800
	    }

        protected enum TransformTypes
        {
            /// <summary>
            /// Selects which decoding branch ReadBytes runs.
            /// </summary>
            ASCII = 0,
            Unicode = 1,
            Int16 = 2
        }

        #endregion

    }
}
