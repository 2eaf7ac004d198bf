/*
 * Attribute that carries one string, kept in internalName from the constructor argument.
 */
using System;
using UnityEngine;

namespace PieceManager
{
    public class InternalName : Attribute
    {
        public readonly string internalName;

        public InternalName(string internalName)
        {
            this.internalName = internalName;
        }
    }
}
