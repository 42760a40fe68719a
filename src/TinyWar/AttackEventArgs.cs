/*
 * An empty EventArgs type for attack events in TinyWar.
 */
using System;

namespace TinyWar
{
    public class AttackEventArgs : EventArgs
    {
    }
}
