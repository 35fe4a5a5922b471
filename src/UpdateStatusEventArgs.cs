/*
 * Hands the renderer's whole face list to Updated listeners, which read progress from each face's
 * counters.
 */
using System;
using System.Collections.Generic;

namespace Cubemap
{
    public sealed class UpdateStatusEventArgs : EventArgs
    {
        public List<Face> faces
        {
            get;
            set;
        }

        public UpdateStatusEventArgs(List<Face> faces)
        {
            this.faces = faces;
        }
    }

}
