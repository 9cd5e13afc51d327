using System.Collections.Generic;

namespace CCI_Library
{
    /// <summary>
    /// A growable run of bytes that received data is gathered in and cut from.
    /// </summary>
    public class ByteBuffer
    {
        #region Fields

        private List<byte> data;

        #endregion

        #region Constructors

        public ByteBuffer()
        {
            this.data = new List<byte>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends the first count bytes of bytes.
        /// </summary>
        public void Append(byte[] bytes, int count)
        {
            for (int i = 0; i < count && i < bytes.Length; i++)
                this.data.Add(bytes[i]);
        }

        /// <summary>
        /// First position of the whole sequence, or -1 when it is not there.
        /// </summary>
        public int IndexOf(byte[] sequence)
        {
            if (sequence == null || sequence.Length == 0)
                return -1;

            for (int i = 0; i <= this.data.Count - sequence.Length; i++)
            {
                int j = 0;
                while (j < sequence.Length && this.data[i + j] == sequence[j])
                    j++;
                if (j == sequence.Length)
                    return i;
            }
            return -1;
        }

        public int IndexOf(string sequence)
        {
            return this.IndexOf(StringUtil.toByteArray(sequence));
        }

        /// <summary>
        /// An independent copy of length bytes from start.
        /// </summary>
        public ByteBuffer SubByteBuffer(int start, int length)
        {
            ByteBuffer copy = new ByteBuffer();
            copy.data.AddRange(this.data.GetRange(start, length));
            return copy;
        }

        public void Delete(int start, int count)
        {
            this.data.RemoveRange(start, count);
        }

        public void Clear()
        {
            this.data.Clear();
        }

        /// <summary>
        /// The bytes as text, one character a byte.
        /// </summary>
        public override string ToString()
        {
            char[] chars = new char[this.data.Count];
            for (int i = 0; i < chars.Length; i++)
                chars[i] = (char)this.data[i];
            return new string(chars);
        }

        #endregion
    }
}
