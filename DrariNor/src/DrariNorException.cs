/*
 * An Exception that carries only a message and adds no data of its own.
 */
using System;

namespace DrariNor
{
    public class DrariNorException : Exception
    {
        public DrariNorException(string message)
            : base(message)
        {
        }
    }
}
