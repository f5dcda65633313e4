/*
 * Declares an assembly-internal interface whose implementers provide one parameterless Notify
 * method that returns nothing.
 */
using System;

namespace PICLib
{
    interface IObserver
    {
        void Notify();
    }
}
