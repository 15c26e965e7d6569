using System;
using System.Linq;

namespace Beldazo.Dataframes
{
    public interface ICommand
    {
        /// <summary>
        /// Converts the elements of the command to a byte array
        /// </summary>
        /// <returns>Byte array with the basic information of the command object</returns>
        byte[] ToArray();

        /// <summary>
        /// Converts the object to a command
        /// </summary>
        /// <returns>The command derived from the object</returns>
        Command ToCommand();

        /// <summary>
        /// Converts a byte array to a command
        /// </summary>
        /// <param name="spezByteArray">Any byte array with a minimum length of the command</param>
        /// <returns>The command derived from the byte array</returns>
        Command ByteArrayToCommand(byte[] spezByteArray);
    }
}
