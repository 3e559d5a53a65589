using UnityEngine;
using System.Text;

/// <summary>
/// Writes big-endian values into a fixed 10000-byte buffer, the mirror of CinStream's reads.
/// getData returns the whole buffer; only the first getDataLength bytes are valid. Call reset
/// before reusing the stream.
/// </summary>
public class CoutStream {
    /// <summary>
    /// The buffer never grows: any write that passes this many bytes throws
    /// IndexOutOfRangeException.
    /// </summary>
    public const int OUTSTREAM_POOL_MAX = 10000;
    private byte[] data;
    private int point;
    private int datalength;

    public CoutStream() { 
        data = null;
        data = new byte[OUTSTREAM_POOL_MAX];
        point = 0;
        datalength = OUTSTREAM_POOL_MAX;
    }

    //每次使用数据流之前都做一次重置  
    public void reset()
    {
        point = 0;
    }
    /// <summary>
    /// Returns the live internal array, not a copy, so later writes change what the caller holds.
    /// </summary>
    public byte[] getData() { 
        return data; 
    }

    public int getDataLength() { 
        return point; 
    }

    public void writeInt(int v){
        data[point++] = (byte)((v >> 24) & 0xFF);
        data[point++] = (byte)((v >> 16) & 0xFF);
        data[point++] = (byte)((v >> 8) & 0xFF);
        data[point++] = (byte)((v >> 0) & 0xFF);
    }

    public void writeUTF(string str){
        byte[] tb = System.Text.Encoding.UTF8.GetBytes(str);
        // The prefix is a 16-bit length. For example, 3 bytes of UTF-8 are written as 0x00 0x03
        // and then the bytes.
        short length = (short)tb.Length;
        writeShort(length);
        writeBytes(tb, tb.Length);
    }

    public void writeByte(byte v) { 
        data[point++] = v; 
    }

    public void writeBytes(byte[] v, int length){
        System.Array.Copy(v, 0, this.data, point, length);
        point += length;
    }

    public  void writeBoolean(bool v) { 
        data[point++] = (byte)(v ? 1 : 0); 
    }

    public void writeShort(short v) { 
        data[point++] = (byte)((v >> 8) & 0xFF);
        data[point++] = (byte)((v >> 0) & 0xFF); 
    }

    public void writeLong(long v){
        data[point++] = (byte)((v >> 56) & 0xFF);
        data[point++] = (byte)((v >> 48) & 0xFF);
        data[point++] = (byte)((v >> 40) & 0xFF);
        data[point++] = (byte)((v >> 32) & 0xFF);
        data[point++] = (byte)((v >> 24) & 0xFF);
        data[point++] = (byte)((v >> 16) & 0xFF);
        data[point++] = (byte)((v >> 8) & 0xFF);
        data[point++] = (byte)((v >> 0) & 0xFF);
    }
}
