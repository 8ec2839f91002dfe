/*
 * Declares an empty marker attribute that can be applied only to methods.
 */
using System;

namespace LORBEFEN.Processing
{
    [AttributeUsage(AttributeTargets.Method)]
    public class NoOutputAttribute : System.Attribute
    {
    }
}
