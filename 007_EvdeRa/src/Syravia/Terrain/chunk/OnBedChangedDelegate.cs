/*
 * Callback signature that is handed a list of beds.
 */
using System.Collections.Generic;

namespace Syravia.Terrain.chunk
{
    public delegate void OnBedChangedDelegate(List<Bed> beds);
}
