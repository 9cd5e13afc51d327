/*
 * The reply to a preset save, holding the preset number it reports, returned unchanged.
 */
using CCI_Library;

namespace TaltaRio
{
    public class ResponsePresetSave : Response
    {
        private ushort preset;
        public ResponsePresetSave(ByteBuffer data, ushort preset) : base(data)
        {
            this.preset = preset;
        }
        public ushort GetPreset()
        {
            return preset;
        }
    }
}
