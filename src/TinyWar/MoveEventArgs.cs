/*
 * An empty EventArgs type for move events in TinyWar.
 */
using System;

namespace TinyWar
{
    public class MoveEventArgs : EventArgs
    {
    }
}
