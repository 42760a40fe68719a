/*
 * Declares MsgGetHandler, a delegate that takes one string and returns nothing.
 */
using System;

namespace TinyWar
{
    public delegate void MsgGetHandler(String str);
}
