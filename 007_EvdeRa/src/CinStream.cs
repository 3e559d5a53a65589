/*
 * Reads big-endian values from a byte array handed over by setData. A single cursor moves forward
 * with each read. Strings are a 2-byte length followed by that many UTF-8 bytes.
 */
using UnityEngine;
using System.Text;

public class CinStream{
    private byte[] data;
    private int point;
    private int datalength;

    public CinStream() { 
    }

    public void setData(byte[]v,int length) { 
        data = new byte[length]; 
        data = v;
        point = 0;
        datalength = length;
    }

    //每次使用数据流之前都做一次重置  
    public void ResetPointer() 
    {
        point = 0;
    }

    public bool readBoolean() { 
        return readByte() == 0 ? false : true; 
    }

    public  byte readByte() {
        // No bounds check against datalength: reading past the array end throws
        // IndexOutOfRangeException.
        byte b = data[point++];  //取该一次操作的byte  
        return b; 
    }

    public byte[] readBytes(int length) {
        byte[] datatb = new byte[length];
        System.Array.Copy(data, point, datatb, 0, length);
        point += length;
        return datatb;
    }

    public short readShort(){
        byte b1 = readByte();
        byte b2 = readByte();
        // The first byte is the high byte. For example, 0x01 0x02 gives 258.
        short s = (short)((b2 & 0xFF) 
                | (b1 & 0xFF) << 8);
        return s;
    }

    public int readInt(){
        byte b1 = readByte();
        byte b2 = readByte();
        byte b3 = readByte();
        byte b4 = readByte();
        return (b4 & 0xFF) 
                | (b3 & 0xFF) << 8
                | (b2 & 0xFF) << 16 
                | (b1 & 0xFF) << 24;
    }

    public string readUTF(){
        // The length is read as a signed short, so a length byte pair of 0x80 or higher comes out
        // negative.
        int size = readShort();
        string ss = System.Text.Encoding.UTF8.GetString(data, point, size);
        point += size;
        return ss;
    }

    public long readLong(){
        long high_n = readInt();
        long low_n = readInt();
        // Masking both halves to 32 bits stops a negative low int from sign-extending over the
        // high half.
        long n = ((high_n & 0xFFFFFFFFL) << 32) | (low_n & 0xFFFFFFFFL);
        return n;
    }
}
