/*
 * Helpers for failing with a message that carries a line number. LineNumber reads the caller's
 * source line from the stack, and CheckCondition throws an ApplicationException with that number
 * appended when the condition is false.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace RENRILIA.Base.SystemFrameworks
{
    public class ApplicationAssert
    {
        public static int LineNumber
        {
            // NoInlining keeps this getter in its own frame, so frame 1 is the caller;
            // GetFileLineNumber gives 0 when no symbols are available.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new StackFrame(1, true).GetFileLineNumber();
            }
        }

        public static void CheckCondition(bool condition, string errorText, int lineNumber)
        {
            if (!condition)
            {
                throw new ApplicationException(errorText + " (line " + lineNumber + ")");
            }
        }
    }
}
