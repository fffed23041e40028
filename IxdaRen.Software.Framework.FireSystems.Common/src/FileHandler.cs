using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.Common;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    public class FileHandler
    {

        /// <summary>
        /// Serializes network object and saves it to file.
        /// </summary>
        /// <param name="network">Network object to be saved.</param>
        /// <param name="filename">path to file location.</param>
        public void SaveNetworkToFile(Network network, string filename)
        {
            //save serialized network object to specified file.
            Stream oWriter;

            //get the file handle.
            try
            {
                // FileMode.Create truncates an existing file, so a later serialization failure
                // leaves it empty or partial.
                oWriter = new FileStream(filename, FileMode.Create);
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
                throw new Exception("Failed to open file for writing.");
            }

            // Encoding.Unicode writes UTF-16 with a byte-order mark.
            XmlTextWriter oXmlWriter = new XmlTextWriter(oWriter, Encoding.Unicode);

            try
            {
                //serialize the network objec to the XML Writer object.
                XmlSerializer oSerializer = new XmlSerializer(typeof(Network));
                oSerializer.Serialize(oXmlWriter, network);
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
                throw new Exception("Failed to serialize network for save.");
            }
            finally
            {
                //NOTE TO SELF: In no circumstance should this undergo modification without explicitly
                //reserving an outer exception block.  This is to ensure that strings here throw to
                //callee of SaveNetworkToFile().  For simplicity, ALL network loading/extraction is expected to be
                //wrapped in a try..catch clause in the upper layers.
                oXmlWriter.Close();
                oWriter.Close();
                oWriter.Dispose();
            }

        }


        /// <summary>
        /// Attempts to load network file.
        /// </summary>
        /// <param name="filename">path to network file.</param>
        /// <returns>The loaded network.</returns>
        public Network LoadNetworkFromFile(string filename)
        {

            Network savedNetwork;

            //look to see if the file starts with "SK".  
            //If so, pass this file to a transformer and load as such.
            BinaryReader oReader = null;
            // Every failure below is logged and rethrown as a plain Exception with a short
            // message; callers must catch.
            try
            {
                oReader = new BinaryReader(File.OpenRead(filename));
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
                throw new Exception("Failed to open file.");
            }

            byte[] header;

            // ReadBytes returns fewer bytes at end of stream rather than throwing, so a file under
            // 5 bytes fails the length test and takes the XML path.
            try
            {
                //read only up to already defined header length;
                header = oReader.ReadBytes(5);
            }
            catch (Exception e)
            {
                oReader.Close();
                Logger.Write(e.ToString());
                throw new Exception("Invalid File");
            }

            // Only the first two bytes decide the format; any file starting with 'S','K' goes to
            // the transformer.
            if (header != null && header.Length == 5 && Convert.ToChar(header[0]).Equals('S') && Convert.ToChar(header[1]).Equals('K'))
            {
                //presumed legacy detected.
                oReader.BaseStream.Seek(0, SeekOrigin.Begin);
                // Re-reads the whole file from offset zero. Convert.ToInt32 throws
                // OverflowException past int.MaxValue, and this branch has no catch, so that
                // exception reaches the caller unwrapped.
                header = oReader.ReadBytes(Convert.ToInt32(oReader.BaseStream.Length));
                oReader.Close();
                AbstractTransformer transformer = TransformerFactory.CreateTransformer(header);
                savedNetwork = transformer.Transform(header);
                return savedNetwork;
            }

            FileStream objFileStream = null;
            XmlTextReader oXmlTextReader = null;
            try
            {
                //if xml structure of >=? v2, else it's legacy.  // if old, it uses a standard C# array ("NewDataSet")
                string documentElement;
                documentElement = Encoding.Unicode.GetString(header);
                //close the file since we only read enough to identify type of data structure.
                oReader.Close();
                XmlDocument oXmlDocument = new XmlDocument();
                // With a null resolver, no external entities or DTDs are fetched while loading.
                oXmlDocument.XmlResolver = null;
                // The file is opened again by path, so the BinaryReader closed above must not
                // still hold it. If ChildNodes[1] is "NewDataSet", nothing returns and execution
                // falls through to "Unrecognized File Type".
                oXmlDocument.Load(filename);

                //check to see whether or not this is a network file structure v4 or less (legacy XML Table)
                if (oXmlDocument.ChildNodes[1].Name != "NewDataSet")
                {
                    //file is v3+, we can serialize via XML
                    XmlSerializer oSerializer = new XmlSerializer(typeof(Network));
                    objFileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    oXmlTextReader = new XmlTextReader(objFileStream);
                    oXmlTextReader.XmlResolver = null;
                    savedNetwork = (Network)oSerializer.Deserialize(oXmlTextReader);
                    oXmlTextReader.Close();
                    objFileStream.Close();
                    objFileStream.Dispose();

                    return savedNetwork;
                }

            }
            catch (Exception e)
            {
                // Any exception in this block, including a missing ChildNodes[1], surfaces only as
                // "Unable to parse XML".
                Logger.Write(e.ToString());
                throw new Exception("Unable to parse XML");
            }
            finally
            {
                //NOTE TO SELF: In no circumstance should this undergo modification without explicitly
                //reserving an outer exception block.  This is to ensure that strings here throw to
                //callee of LoadNetworkFromFile(string filename).  For simplicity, ALL network loading/extraction is expected to be
                //wrapped in a try..catch clause in the upper layers.
                if (oReader != null) { oReader.Close(); }
                if (oXmlTextReader != null) { oXmlTextReader.Close(); }
                if (objFileStream != null) { objFileStream.Close(); objFileStream.Dispose(); }
            }

            //uh oh, none of the above tests passed!  Unrecognized file...
            oReader.Close();
            throw new Exception("Unrecognized File Type");

        }
    }
}
