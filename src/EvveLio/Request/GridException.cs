using System;

namespace EvveLio.Request
{
    /// <summary>The service's own error answer to a request.</summary>
    public class GridError
    {
        public string message;
    }

    public class GridException : Exception
    {
        public GridException(GridError error) : base(error.message)
        {
            GridError = error;
        }

        public GridError GridError { get; private set; }
    }
}
