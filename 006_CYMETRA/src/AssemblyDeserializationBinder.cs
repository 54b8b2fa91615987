using System;
using System.Runtime.Serialization;

namespace CYMETRA
{
    public sealed class AssemblyDeserializationBinder : SerializationBinder
    {
        private string Asm;
        public AssemblyDeserializationBinder(string asm)
        {
            Asm = asm;
        }

        /// <summary>
        /// Ignores the assembly name in the stream and resolves every type in the assembly given to
        /// the constructor.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            return Type.GetType(string.Format("{0}, {1}", typeName, Asm));
        }

    }
}
