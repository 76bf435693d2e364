/*
 * Delegate types carrying a from/to range, as integers or as DateTime values.
 */
using System;

namespace Raso01SknoService.Auxiliary
{
    public delegate void IntDelegate(int from, int to);
    public delegate void DateTimeDelegate(DateTime from, DateTime to);
}
