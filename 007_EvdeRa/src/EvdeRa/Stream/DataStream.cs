using System;
using System.Text;
using System.IO;

namespace EvdeRa.Stream{
	/// <summary>
	/// 字节缓冲区
	/// 
	/// 自定义读写缓冲区
	/// 可以做标记，下标，读写值
	/// </summary>
	public class DataStream : MemoryStream{
	
		/// <summary>
		/// 读下标
		/// </summary>
		private int readerIndex;
		/// <summary>
		/// 写下标
		/// </summary>
		private int writerIndex;
		/// <summary>
		/// 读下标标志，用于做标志
		/// </summary>
		private int readerIndexMark;
		/// <summary>
		/// 写下标标志，用于做标志
		/// </summary>
		private int writerIndexMark;
		

		/// <summary>
		/// Initializes a new instance of the <see cref="DataStream"/> class.
		/// </summary>
		public DataStream (){
		}
		
		/// <summary>
		/// Marks the reader index.
		/// </summary>
		public void markReaderIndex(){
			// Marks are only restored by resetReaderIndex and resetWriterIndex.
			readerIndexMark = readerIndex;
		}
		
		/// <summary>
		/// Marks the index of the writer.
		/// </summary>
		public void markWriterIndex(){
			writerIndexMark = writerIndex;
		}
		
		/// <summary>
		/// Sets the index of the reader.
		/// </summary>
		/// <param name='x'>
		/// 读下标
		/// </param>
		public void setReaderIndex(int x) {
			readerIndex = x;
		}
		
		/// <summary>
		/// Gets the index of the reader.
		/// </summary>
		/// <returns>
		/// The reader index.
		/// </returns>
		public int getReaderIndex() {
			return readerIndex;
		}
		
		/// <summary>
		/// Sets the index of the writer.
		/// </summary>
		/// <param name='x'>
		/// 写下标
		/// </param>
		public void setWriterIndex(int x) {
			writerIndex = x;
		}
		
		/// <summary>
		/// Gets the index of the writer.
		/// </summary>
		/// <returns>
		/// The writer index.
		/// </returns>
		public int getWriterIndex() {
			return writerIndex;
		}
		
		/// <summary>
		/// Resets the index of the reader.
		/// </summary>
		public void resetReaderIndex() {
			readerIndex = readerIndexMark;
			// The memory stream's own Position is shared by reads and writes, so each index must
			// be sought to before use.
			Seek(readerIndex,System.IO.SeekOrigin.Begin);
		}
		
		/// <summary>
		/// Resets the index of the writer.
		/// </summary>
		public void resetWriterIndex() {
			writerIndex = writerIndexMark;
			Seek(writerIndex,System.IO.SeekOrigin.Begin);
		}
		
		/// <summary>
		/// Reset this instance.
		/// 重置下标
		/// </summary>
		public void reset() {
			readerIndex = 0;
			writerIndex = 0;
			// Moves both indices to zero but keeps the stream's length and contents.
			Seek(0,System.IO.SeekOrigin.Begin);
		}
		

		/// <summary>
		/// Reads the byte.
		/// 读取一个字节
		/// </summary>
		/// <returns>
		/// The byte.
		/// </returns>
		public override int ReadByte ()
		{
			int result = base.ReadByte ();
			// Counts one byte even at end of stream, when base returns -1.
			readerIndex++;
			return result;
		}
		
		/// <summary>
		/// Reads the boolean.
		/// 读取一个boolean
		/// </summary>
		/// <returns>
		/// The boolean.
		/// </returns>
		public bool ReadBoolean () { 
			byte[] tb = ReadBytes(1);
			// Throws if ReadBytes returned null because fewer than one byte was readable.
			return (tb[0]==0 ?false:true);
			
		}
		
		/// <summary>
		/// Reads the int.
		/// 读取一个int
		/// </summary>
		/// <returns>
		/// The int.
		/// </returns>
		public int ReadInt(){
			byte[] tb = ReadBytes(4);
			// Big-endian: tb[0] is the most significant byte, e.g. 00 00 01 00 gives 256.
			return (tb[3] & 0xFF) | 
				(tb[2] & 0xFF) << 8 |
				(tb[1] & 0xFF) << 16 |
				(tb[0] & 0xFF) << 24;
		}
		
		/// <summary>
		/// Reads the short.
		/// 读取short
		/// </summary>
		/// <returns>
		/// The short.
		/// </returns>
		public short ReadShort(){
			byte[] tb = ReadBytes(2);
			// Result is signed, so a length prefix of 0x8000 or above reads as negative.
			return (short)((tb[1] & 0xFF) | 
				(tb[0] & 0xFF) << 8);
		}
		
		/// <summary>
		/// Reads the long.
		/// 读取一个long
		/// </summary>
		/// <returns>
		/// The long.
		/// </returns>
		public long ReadLong() { 
			long high_n = ReadInt();
			long low_n = ReadInt();
			// Masking keeps the sign of the low int from filling the high 32 bits.
			return ((high_n & 0xFFFFFFFFL) << 32) | (low_n & 0xFFFFFFFFL);
		}
		
		/// <summary>
		/// Reads the UTF.
		/// 读取utf
		/// </summary>
		/// <returns>
		/// The UTF.
		/// </returns>
		public string ReadUTF(){
			// A negative size makes ReadBytes allocate with a negative length and throw.
			int size = ReadShort();
			byte[] tb = ReadBytes(size);
			return System.Text.Encoding.UTF8.GetString(tb, 0, size);
		}
		
		/// <summary>
		/// Reads the bytes.
		/// 读取byte数组
		/// </summary>
		/// <returns>
		/// The bytes.
		/// </returns>
		/// <param name='length'>
		/// Length.
		/// </param>
		public byte[] ReadBytes(int length){
			// Returns null when fewer than length bytes sit between the read and write indices;
			// callers that index the result throw.
			if(length <= writerIndex  - readerIndex){
				byte[] result = new byte[length];
				// Bytes come from the stream's current Position, not readerIndex; startRead must
				// have aligned them.
				Read(result,0,length);
				return result;
			}
			return null;
		}
		
		/// <summary>
		/// Read the specified buffer, offset and count.
		/// 读取byte数组
		/// </summary>
		/// <param name='buffer'>
		/// Buffer.
		/// </param>
		/// <param name='offset'>
		/// Offset.
		/// </param>
		/// <param name='count'>
		/// Count.
		/// </param>
		public override int Read (byte[] buffer, int offset, int count)
		{
			int result = base.Read (buffer, offset, count);
			// Adds the bytes actually read, which can be fewer than asked for.
			readerIndex += result;
			return result;
		}
		
		/// <summary>
		/// Writes the byte[].
		/// </summary>
		/// <param name='r'>
		/// 数组
		/// </param>
		public void WriteBytes(byte[] r){
			// Goes through the Write override, so writerIndex advances.
			Write(r,0,r.Length);
		}
		
		/// <summary>
		/// Writes the byte.
		/// </summary>
		/// <param name='value'>
		/// 数值
		/// </param>
		public override void WriteByte(byte value)
		{
			base.WriteByte(value);
			// Keeps writerIndex equal to the bytes written through this class.
			writerIndex++;
		}
		
		/// <summary>
		/// Writes the boolean.
		/// </summary>
		/// <param name='v'>
		/// 数值
		/// </param>
		public void WriteBoolean(bool v) {
			
			byte[] tb = new Byte[1];
			tb[0] = (byte)(v ? 1 : 0);
			Write (tb,0,tb.Length);
		}
		
		/// <summary>
		/// Writes the int.
		/// </summary>
		/// <param name='v'>
		/// 数值
		/// </param>
		public void WriteInt(int v){
			byte[] tb;
			tb = new Byte[4];
			tb[0] = (byte)((v >> 24) & 0xFF);
			tb[1] = (byte)((v >> 16) & 0xFF);
			tb[2] = (byte)((v >> 8) & 0xFF);
			tb[3] = (byte)((v >> 0) & 0xFF);
			// Most significant byte first, the same order ReadInt expects.
			Write(tb,0,tb.Length);
		}
		
		/// <summary>
		/// Writes the short.
		/// </summary>
		/// <param name='v'>
		/// 数值
		/// </param>
		public void WriteShort(short v) { 
			byte[] tb;
			tb = new Byte[2];
			tb[0] = (byte)((v >> 8) & 0xFF);
			tb[1] = (byte)((v >> 0) & 0xFF);
			Write(tb,0,tb.Length);
		}
		
		/// <summary>
		/// Writes the long.
		/// </summary>
		/// <param name='v'>
		/// 数值
		/// </param>
		public void WriteLong(long v){
			byte[] tb;
			tb = new Byte[8];
			tb[0] = (byte)((v >> 56) & 0xFF);
			tb[1] = (byte)((v >> 48) & 0xFF);
			tb[2] = (byte)((v >> 40) & 0xFF);
			tb[3] = (byte)((v >> 32) & 0xFF);
			tb[4] = (byte)((v >> 24) & 0xFF);
			tb[5] = (byte)((v >> 16) & 0xFF);
			tb[6] = (byte)((v >> 8) & 0xFF);
			tb[7] = (byte)((v >> 0) & 0xFF);
			Write(tb,0,tb.Length);
		}
		
		/// <summary>
		/// Writes the UTF.
		/// </summary>
		/// <param name='v'>
		/// 数值
		/// </param>
		public void WriteUTF(string v){
			byte[] tb = System.Text.Encoding.UTF8.GetBytes(v);
			// Length is cast to short; more than 32767 encoded bytes wrap and break the prefix.
			short sh = (short)tb.Length;
			WriteShort(sh);
			WriteBytes(tb);
		}
		
		/// <summary>
		/// Write the specified buffer, offset and count.
		/// </summary>
		/// <param name='buffer'>
		/// Buffer.
		/// </param>
		/// <param name='offset'>
		/// Offset.
		/// </param>
		/// <param name='count'>
		/// Count.
		/// </param>
		public void Write (byte[] buffer, int offset, int count)
		{
			// Hides rather than overrides the base Write, so calls made through a Stream reference
			// skip the writerIndex update.
			base.Write (buffer, offset, count);
			writerIndex += count;
		}
		
		/// <summary>
		/// Readables the bytes.
		/// 可读数据长度
		/// </summary>
		/// <returns>
		/// The bytes.
		/// </returns>
		public int readableBytes() {
			// Bytes written but not yet read, e.g. 12 written and 4 read gives 8.
			return writerIndex - readerIndex;
		}
		
		/// <summary>
		/// 开始读取数据
		/// </summary>
		public void startRead(){
			// Call before reading after writes, because reads and writes share one stream
			// Position.
			Seek(readerIndex,System.IO.SeekOrigin.Begin);
		}
		
		/// <summary>
		/// 开始写入数据
		/// </summary>
		public void startWrite(){
			// Call before writing after reads so new bytes append at writerIndex.
			Seek(writerIndex,System.IO.SeekOrigin.Begin);
		}
	}
}
