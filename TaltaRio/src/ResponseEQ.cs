/*
 * A parsed EQ reply that keeps the EQMap kind and a level already scaled by ScaleToCrestronEQ from
 * the device's signed value, so GetValue needs no further conversion.
 */
using CCI_Library;

namespace TaltaRio
{
    public class ResponseEQ : Response
    {
        private EQMap type;
        private ushort value;
        public ResponseEQ(ByteBuffer data, EQMap type, short value) : base(data)
        {
            this.type = type;
            this.value = LevelConverter.ScaleToCrestronEQ(value);
        }
        public EQMap GetKind()
        {
            return type;
        }
        public ushort GetValue()
        {
            return value;
        }
    }
}
