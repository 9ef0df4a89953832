using System;

namespace KonvertorProAvv
{
    /// <summary>
    /// výjimky způsobené chybou obsluhy aplikace
    /// </summary>
    public sealed class ObsluhaAplikaceException : Exception
    {
        public ObsluhaAplikaceException(string zprava) : base(zprava)
        {}
    }
}
