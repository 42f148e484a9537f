// Stand-in for the host program's plug-in contract; the host program itself is not here.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] name, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> DrawMethod) DrawMethod();
    }
}
