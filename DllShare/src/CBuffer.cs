/*
 * Holds fixed-size byte arrays for socket traffic. CLiteBuffer takes received bytes, whose count
 * the caller sets after each read, and returns them as text up to the first carriage return.
 * CBuffer builds an outgoing message by appending bytes and ASCII strings at a write pointer,
 * which the caller sets and reads back as the length to send.
 */
using System;
using System.Text;

namespace DllShare
{
    /// <summary>
    /// 受信バッファ
    /// </summary>
    public class CLiteBuffer
    {
        private readonly byte[] Buffer;
        private int BufByte = 0;        // 受信バイト数

        public CLiteBuffer(int Size)
        {
            Buffer = new byte[Size];
        }

        /// <summary>
        /// Returns the array itself, so a receive call can write straight into it; the caller then
        /// reports the count through SetBufByte.
        /// </summary>
        public byte[] GetBuffer()
        {
            return Buffer;
        }

        public int GetSize()
        {
            return Buffer.Length;
        }

        /// <summary>受信バイト数の設定</summary>
        public void SetBufByte(int Byte)
        {
            BufByte = Byte;
        }

        /// <summary>受信した文字列 (終端の CR 以降は含まない)</summary>
        public string GetString()
        {
            // The count set by SetBufByte must not exceed GetSize, or GetString throws. Only the
            // first BufByte bytes are decoded, and bytes above 0x7F become '?'. Example: the bytes
            // POWR=1 plus CR with a count of 7 give POWR=1.
            string Text = Encoding.ASCII.GetString(Buffer, 0, BufByte);
            int Index = Text.IndexOf('\r');
            return (Index >= 0) ? Text.Substring(0, Index) : Text;
        }
    }

    /// <summary>
    /// 送信バッファ
    /// </summary>
    public class CBuffer
    {
        private readonly byte[] Buffer;
        private int WritePointer = 0;

        public CBuffer(int Size)
        {
            Buffer = new byte[Size];
        }

        public byte[] GetBuffer()
        {
            return Buffer;
        }

        public void SetWritePointer(int Pointer)
        {
            WritePointer = Pointer;
        }

        public int GetWritePointer()
        {
            return WritePointer;
        }

        public void AddWritePointer(int Count)
        {
            WritePointer += Count;
        }

        public void SetDataByte(byte Data)
        {
            Buffer[WritePointer++] = Data;
        }

        public void SetDataString(string Data)
        {
            byte[] Bytes = Encoding.ASCII.GetBytes(Data);
            // Writing past the end of the array throws here and in SetDataByte.
            Array.Copy(Bytes, 0, Buffer, WritePointer, Bytes.Length);
            WritePointer += Bytes.Length;
        }
    }
}
