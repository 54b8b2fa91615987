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
        /// the constructor; a type name that names another assembly or a type that assembly does not
        /// hold stops the read.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            return System.Reflection.Assembly.Load(Asm).GetType(typeName, true);
        }

    }
}
