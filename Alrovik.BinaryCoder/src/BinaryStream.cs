using System;
using System.IO;
using System.Globalization;
using System.Text;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// Provide methods to read binary data from a stream source.
    /// </summary>
	internal sealed class BinaryStream : IBinaryDataSource, IDisposable
    {
        /// <summary>
        /// Stream instance to read from.
        /// </summary>
		private Stream stream = null;
        /// <summary>
        /// True only when this object opened the stream itself; Close disposes the stream only in
        /// that case.
        /// </summary>
        private bool streamOwner = false;

        /// <summary>
        /// Buffer for reading 32 bit values.
        /// </summary>
		private readonly byte[] bytes32 = null;
        /// <summary>
        /// Buffer for reading 16 bit values.
        /// </summary>
        private readonly byte[] bytes16 = null;

        /// <summary>
        /// Constructor.
        /// </summary>
		public BinaryStream()
        {
            // create byte buffers
            bytes32 = new byte[4];
            bytes16 = new byte[2];
        }

        /// <summary>
        /// Initialize the stream for reading from the stream that beneath. 
        /// </summary>
        /// <param name="binFileName">File name to open and read from</param>
        /// <returns>Result of operation.</returns>
		public bool Init(string binFileName)
        {
            try
            {
                // init internal filestream
                streamOwner = true;
                // The file is opened read-only and must already exist.
                stream = new FileStream(binFileName,FileMode.Open,FileAccess.Read);
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                // Open failures are written to the console and reported as false instead of being
                // thrown.
                Console.WriteLine(unauthorizedAccessException.Message); 
                return false;
            }
            catch (System.Security.SecurityException securityException)
            {
                Console.WriteLine(securityException.Message); 
                return false;
            }
            catch (ArgumentException argumentException)
            {
                Console.WriteLine(argumentException.Message); 
                return false;
            }
            catch (IOException ioException)
            {
                Console.WriteLine(ioException.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initialize the stream for reading from the given data stream.
        /// </summary>
        /// <param name="binaryStream">The initialized stream to read from. Must be seekable.</param>
        /// <returns>Result of operation.</returns>
        public bool Init(Stream binaryStream)
        {
            // A null stream is refused with false and the previous state is kept.
            if (binaryStream == null)
                return false;

            // A stream from the caller stays the caller's to close; Close and Dispose leave it
            // open.
            streamOwner = false;
            // assign equivalent stream instance to local stream
            stream = binaryStream;

            return true;
        }

        /// <summary>
        /// Close the internal buffer and release allocated resources.
        /// </summary>
		public void Close()
        {
            // A stream supplied by the caller is neither closed nor released here.
            if (stream != null && streamOwner)
            {
                stream.Close();
                // After closing, every read method throws BinaryDataAccessException because the
                // stream is null.
                stream = null;
            }
        }
        
        #region Region of reading methods

        /// <summary>
        /// Reads an one byte from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <exception cref="BinaryDataAccessException">There is some error from binary stream.</exception>
		public void ReadByte(ref byte data)
        {
            // Reading before a successful Init, or after Close of an owned stream, ends here.
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
           
            // Stream.ReadByte returns -1 at the end of the stream, which is reported as one byte
            // requested and none read.
            int result = this.stream.ReadByte();
            if (-1 == result)
                throw new UnexpectedEndOfDataException(GetExceptionText(1,0));
            // Any value other than -1 lies in 0 to 255, so the cast keeps it unchanged.
            data = (byte)result;
        }

        /// <summary>
        /// Reads a range of bytes from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, the passed array's length must be at least numberOfBytes values</param>
        /// <param name="numberOfBytes">Number of bytes to read and return in data reference.</param>
        /// <exception cref="BinaryDataAccessException">There is some error from binary stream.</exception>
		public void ReadBytes(ref byte[] data, int numberOfBytes)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // Only the first numberOfBytes entries are filled; a larger array keeps its remaining
            // content.
            if (data.Length < numberOfBytes)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");

            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
			// Bytes are placed from index 0, and fewer than requested ends in
			// UnexpectedEndOfDataException.
			int actuallyRead = this.stream.Read(data, 0, numberOfBytes);
            if (actuallyRead < numberOfBytes)
                throw new UnexpectedEndOfDataException(GetExceptionText(numberOfBytes,actuallyRead));
        }

        /// <summary>
        /// Reads an Int32 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
		public void ReadInt32(ref int data)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
            // The shared 4-byte buffer is reused by every call, so its content is only valid until
            // the next read.
            int actuallyRead = this.stream.Read(bytes32, 0, 4);
            if (actuallyRead < 4)
                throw new UnexpectedEndOfDataException(GetExceptionText(4,actuallyRead));

			// The first byte is shifted into bits 24 to 31, so a first byte of 0x80 or more gives
			// a negative result; bytes 00 00 01 02 give 258 and FF FF FF FE give -2.
			data = bytes32[0] << 24;
			data += bytes32[1] << 16;
			data += bytes32[2] << 8;
			data += bytes32[3];
        }

		/// <summary>
        /// Reads an UInt32 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
		public void ReadUInt32(ref uint data)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
            int actuallyRead = this.stream.Read(bytes32, 0, 4);
            if (actuallyRead < 4)
                throw new UnexpectedEndOfDataException(GetExceptionText(4,actuallyRead));

			// Each byte is widened to uint before shifting, so a first byte of 0x80 or more stays
			// a large positive value rather than a negative one.
			data = (uint)bytes32[0] << 24;
			data += (uint)bytes32[1] << 16;
			data += (uint)bytes32[2] << 8;
			data += (uint)bytes32[3];
        }

        /// <summary>
        /// Reads an Int16 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
		public void ReadInt16(ref Int16 data)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
			int actuallyRead = this.stream.Read(bytes16, 0, 2);
            if (actuallyRead < 2)
                throw new UnexpectedEndOfDataException(GetExceptionText(2,actuallyRead));

			// The cast keeps only 16 bits, so bytes FF FE give -256 here and -2 after the low byte
			// is added.
			data = (Int16)(bytes16[0] << 8);
			data += bytes16[1];
        }

        /// <summary>
        /// Reads an UInt16 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
		public void ReadUInt16(ref ushort data)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
            int actuallyRead = this.stream.Read(bytes16, 0, 2);
            if (actuallyRead < 2)
                throw new UnexpectedEndOfDataException(GetExceptionText(2,actuallyRead));

			// The high byte goes into bits 8 to 15 before the low byte is added, so bytes 01 02
			// give 258.
			data = (ushort)(bytes16[0] << 8);
			data += bytes16[1];
        }

        /// <summary>
        /// Reads bits from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <param name="numberOfBits">Number of bits to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Invalid number of bits supplied.
        /// </exception>
		public void ReadBits(ref int data, byte numberOfBits)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
            if ((numberOfBits > 32)||(numberOfBits < 0))
                throw new ArgumentOutOfRangeException("numberOfBits",ResourceProvider.GetString("INVALID_NUMBER_OF_BITS"));

            // calculate the required bytes
            int numberOfBytes = numberOfBits/8 + ((numberOfBits%8 != 0)?1:0);
            // Reads into the shared 4-byte buffer; at most 32 bits are allowed, so at most 4 bytes
            // are needed.
            int actuallyRead = this.stream.Read(bytes32, 0, numberOfBytes);
            if (actuallyRead < numberOfBytes)
                throw new UnexpectedEndOfDataException(GetExceptionText(numberOfBytes,actuallyRead));

            // shift into place
            data = 0;
            // Bytes are combined big-endian and right-aligned: with 3 bytes 01 02 03 the result is
            // 0x010203, and the first byte gets the highest shift of 16.
            for(int index = 0; index < numberOfBytes; index++)
                data += (int)bytes32[index] << (((numberOfBytes-index)-1)*8);
        }

        /// <summary>
        /// Reads bits from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <param name="numberOfBits">Number of bits to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Invalid number of bits supplied.
        /// </exception>
		public void ReadBits(ref uint data, byte numberOfBits)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));
            
            if ((numberOfBits > 32)||(numberOfBits < 0))
                throw new ArgumentOutOfRangeException("numberOfBits",ResourceProvider.GetString("INVALID_NUMBER_OF_BITS"));

            // calculate the required bytes
            int numberOfBytes = numberOfBits/8 + ((numberOfBits%8 != 0)?1:0);
            int actuallyRead = this.stream.Read(bytes32, 0, numberOfBytes);
            if (actuallyRead < numberOfBytes)
                throw new UnexpectedEndOfDataException(GetExceptionText(numberOfBytes,actuallyRead));

            // shift into place
            data = 0;
            for(int index = 0; index < numberOfBytes; index++)
                data += (uint)bytes32[index] << (((numberOfBytes-index)-1)*8);
        }

        /// <summary>
        /// Read array with numberOfBits per element.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, array must be initialized to length numberOfElements.</param>
        /// <param name="numberOfBits">Number of bits per element.</param>
        /// <param name="numberOfElements">Number of elements in the array to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Invalid initialized size of the supplied array.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Invalid number of bits supplied.
        /// </exception>
		public void ReadBitsArray(ref int [] data, byte numberOfBits, int numberOfElements)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

            // The array must hold at least numberOfElements entries; extra entries are left
            // untouched.
            if (data.Length < numberOfElements)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");

            if ((numberOfBits > 32)||(numberOfBits < 0))
                throw new ArgumentOutOfRangeException("numberOfBits",ResourceProvider.GetString("INVALID_NUMBER_OF_BITS"));

            // calculate the required bytes
            int numberOfBytes = numberOfBits/8 + ((numberOfBits%8 != 0)?1:0);
            
            // memory allocation every call
            // better would be a class member
            int bytesRequired = numberOfBytes*numberOfElements;
            byte[] bytes = new byte[bytesRequired];

            int actuallyRead = this.stream.Read(bytes, 0, bytesRequired);
            if (actuallyRead < bytesRequired)
                throw new UnexpectedEndOfDataException(GetExceptionText(bytesRequired,actuallyRead));

            // shift into place
            for(int element = 0; element < numberOfElements; element++)
            {
                // Each element is reset first because the loop below adds to it, so an old value
                // in the caller's array would otherwise be kept.
                data[element] = 0;
                for(int index = 0; index < numberOfBytes; index++)
                {
                    // Element n starts at byte n times numberOfBytes; with 2 bytes per element,
                    // element 3 is built from bytes 6 and 7.
                    data[element] += (int)bytes[index + (element*numberOfBytes)] << (((numberOfBytes-index)-1)*8);
                }
            }
        }

        /// <summary>
        /// Read array with numberOfBits per element.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, array must be initialized to length numberOfElements.</param>
        /// <param name="numberOfBits">Number of bits per element.</param>
        /// <param name="numberOfElements">Number of elements in the array to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Invalid initialized size of the supplied array.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Invalid number of bits supplied.
        /// </exception>
		public void ReadBitsArray(ref uint [] data, byte numberOfBits, int numberOfElements)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

            if (data.Length < numberOfElements)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");

            if ((numberOfBits > 32)||(numberOfBits < 0))
                throw new ArgumentOutOfRangeException("numberOfBits",ResourceProvider.GetString("INVALID_NUMBER_OF_BITS"));

            // calculate the required bytes
            int numberOfBytes = numberOfBits/8 + ((numberOfBits%8 != 0)?1:0);
            
            // memory allocation every call
            // better would be a class member
            int bytesRequired = numberOfBytes*numberOfElements;
            byte[] bytes = new byte[bytesRequired];

            int actuallyRead = stream.Read(bytes, 0, bytesRequired);
            if (actuallyRead < bytesRequired)
                throw new UnexpectedEndOfDataException(GetExceptionText(bytesRequired,actuallyRead));

            // shift into place
            for(int element = 0; element < numberOfElements; element++)
            {
                // Each element is reset before adding, so no earlier content of the caller's array
                // leaks into the result.
                data[element] = 0;
                for(int index = 0; index < numberOfBytes; index++)
                {
                    // Same layout as the signed overload; with 3 bytes per element, element 1 is
                    // built from bytes 3, 4 and 5.
                    data[element] += (uint)bytes[index + (element*numberOfBytes)] << (((numberOfBytes-index)-1)*8);
                }
            }
        }

        /// <summary>
        /// Reads an array of Int16 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, array must be initialized to length numberOfElements.</param>
        /// <param name="numberOfElements">Number of elements in the array to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Passed array reference is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Invalid initialized size of the supplied array.
        /// </exception>
		public void ReadInt16Array(ref Int16 [] data, int numberOfElements)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

            // The array must exist before reading because values are written into it rather than
            // replacing it.
            if (data == null)
                throw new ArgumentNullException("data");

            if (data.Length < numberOfElements)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");
            
            // memory allocation every call
            // better would be a class member
            int bytesRequired = 2*numberOfElements;
            byte[] bytes = new byte[bytesRequired];

            int actuallyRead = this.stream.Read(bytes, 0, bytesRequired);
            if (actuallyRead < bytesRequired)
                throw new UnexpectedEndOfDataException(GetExceptionText(bytesRequired,actuallyRead));

            // shift into place
            for(uint element = 0; element < numberOfElements; element++)
            {
                // Element n uses bytes 2n and 2n+1, high byte first; bytes 80 00 give -32768.
                data[element] = (Int16)(bytes[(element*2)] << 8);
                data[element] += bytes[(element*2)+1];
            }
        }

        /// <summary>
        /// Reads an array of UInt16 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, array must be initialized to length numberOfElements.</param>
        /// <param name="numberOfElements">Number of elements in the array to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Passed array reference is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Invalid initialized size of the supplied array.
        /// </exception>
		public void ReadUInt16Array(ref ushort [] data, int numberOfElements)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

	        if (data == null)
                throw new ArgumentNullException("data");

            if (data.Length < numberOfElements)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");
            
            // memory allocation every call
            // better would be a class member
            int bytesRequired = 2*numberOfElements;
            byte[] bytes = new byte[bytesRequired];

            int actuallyRead = this.stream.Read(bytes, 0, bytesRequired);
            if (actuallyRead < bytesRequired)
                throw new UnexpectedEndOfDataException(GetExceptionText(bytesRequired,actuallyRead));

            // shift into place
            for(uint element = 0; element < numberOfElements; element++)
            {
                // Element n uses bytes 2n and 2n+1, high byte first; bytes 80 00 give 32768.
                data[element] = (ushort)(bytes[(element*2)] << 8);
                data[element] += bytes[(element*2)+1];
            }
        }

        /// <summary>
        /// Reads an array of Int32 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, array must be initialized to length numberOfElements.</param>
        /// <param name="numberOfElements">Number of elements in the array to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Passed array reference is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Invalid initialized size of the supplied array.
        /// </exception>
		public void ReadInt32Array(ref Int32 [] data, int numberOfElements)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

            if (data == null)
                throw new ArgumentNullException("data");

            if (data.Length < numberOfElements)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");
            
            // memory allocation every call
            // better would be a class member
            int bytesRequired = 4*numberOfElements;
            byte[] bytes = new byte[bytesRequired];

            int actuallyRead = this.stream.Read(bytes, 0, bytesRequired);
            if (actuallyRead < bytesRequired)
                throw new UnexpectedEndOfDataException(GetExceptionText(bytesRequired,actuallyRead));

            // shift into place
            for(uint element = 0; element < numberOfElements; element++)
            {
                // Element n uses bytes 4n to 4n+3, most significant first; a first byte of 0x80 or
                // more gives a negative value.
                data[element] = bytes[(element*4)] << 24;
                data[element] += bytes[(element*4)+1] << 16;
                data[element] += bytes[(element*4)+2] << 8;
                data[element] += bytes[(element*4)+3];
            }
        }

        /// <summary>
        /// Reads an array of UInt32 from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference, array must be initialized to length numberOfElements.</param>
        /// <param name="numberOfElements">Number of elements in the array to read.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Passed array reference is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Invalid initialized size of the supplied array.
        /// </exception>
		public void ReadUInt32Array(ref UInt32 [] data, int numberOfElements)
        {
            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

            if (data == null)
                throw new ArgumentNullException("data");

            if (data.Length < numberOfElements)
                throw new ArgumentException(ResourceProvider.GetString("ARRAY_SIZE_INSUFFICIENT"), "data");
            
            // memory allocation every call
            // better would be a class member
            int bytesRequired = 4*numberOfElements;
            byte[] bytes = new byte[bytesRequired];

            int actuallyRead = this.stream.Read(bytes, 0, bytesRequired);
            if (actuallyRead < bytesRequired)
                throw new UnexpectedEndOfDataException(GetExceptionText(bytesRequired,actuallyRead));

            // shift into place
            for(uint element = 0; element < numberOfElements; element++)
            {
                // Element n uses bytes 4n to 4n+3, most significant first; bytes 00 00 01 00 give
                // 256.
                data[element] = (UInt32)(bytes[(element*4)] << 24);
                data[element] += (UInt32)(bytes[(element*4)+1] << 16);
                data[element] += (UInt32)(bytes[(element*4)+2] << 8);
                data[element] += bytes[(element*4)+3];
            }
        }
        /// <summary>
        /// Reads a string from the binary stream.
        /// </summary>
        /// <param name="data">Read data is returned in this reference.</param>
        /// <param name="length">Length of the string to read.</param>
        /// <param name="codePage">Code page id which should be converted to in C# two byte string.</param>
        /// <exception cref="BinaryDataAccessException">
        /// There is some error from binary stream.
        /// </exception>
        /// <exception cref="DataDecodeException">
        /// Code page in stream is not supported by encoder.
        /// </exception>
		public void ReadString(ref string data,int length, ushort codePage)
        {
            // The incoming string is only checked, never used; callers must pass a non-null string
            // even though it is replaced below.
            if (data == null)
                throw new ArgumentNullException("data");

            if (this.stream == null)
                throw new BinaryDataAccessException(ResourceProvider.GetString("DATASTREAM_NULL_REFERENCE"));

            // memory allocation every call
            // better would be a class member
            byte[] bytes = new byte[length];

            // Exactly length bytes must come back from one read, otherwise the read counts as an
            // early end of data.
            int actuallyRead = this.stream.Read(bytes, 0, length);
            if (actuallyRead < length)
                throw new UnexpectedEndOfDataException(GetExceptionText(length,actuallyRead));

            // convert to 2 byte Unicode string
			Encoding enct = Encoding.UTF8;
            if (codePage != 0)
            {
                try
                {
                    // Unknown or unavailable code pages are turned into DataDecodeException so
                    // callers see one decode error type for both cases.
                    enct = Encoding.GetEncoding(codePage);
                }
                catch(ArgumentException)
                {
                    throw new DataDecodeException("Given code page is invalid to decode string: " + codePage);
                }
                catch(NotSupportedException)
                {
                    throw new DataDecodeException("Given code page is invalid to decode string: " + codePage);
                }
            }

            // The whole byte block is decoded at once; a length of 0 gives an empty string.
            data = enct.GetString(bytes);
        }

        #endregion Region of reading methods

        #region IDispose implementation

        /// <summary>
        /// Releases the resources used by the BinaryStream.
        /// </summary>
        public void Dispose()
        {
            // Dispose only closes the stream when this object opened it.
            Close();
            GC.SuppressFinalize( this );
        }
        #endregion IDispose implementation


        /// <summary>
        /// Returns a string explaining the error on end of file
        /// </summary>
        /// <param name="numberOfBytes">Number of bytes trying read.</param>
        /// <param name="actualBytesRead">Actual number of bytes read.</param>
        /// <returns>String explaining the error.</returns>
        private string GetExceptionText(int numberOfBytes, int actualBytesRead)
        {
            // The base text is always returned; details are added only while a stream is set.
            string exceptionText = ResourceProvider.GetString( "END_OF_FILE" );
            // Position and Length need a seekable stream; this is why the stream passed to Init
            // must support seeking.
            if (stream != null)
            {
                // Position has already moved past the bytes that were read, so subtracting them
                // reports where the failed read began; at position 12 after reading 2 of 4 bytes,
                // the message names position 10.
                exceptionText += String.Format(
                    NumberFormatInfo.InvariantInfo,
                    "\nTrying to read {0} bytes from stream at position {1}.\n",
                    numberOfBytes,
                    stream.Position - actualBytesRead );
                exceptionText = exceptionText
                    + "Only "  + actualBytesRead.ToString( NumberFormatInfo.InvariantInfo )
                    + " bytes have been read from stream with overall length of "
                    + this.stream.Length.ToString() + " bytes.";
            }
            return exceptionText;
        }
    }
}
