/*
 * Lists the two states a distance-transform computation event can report.
 */
using UnityEngine;

namespace TMPro
{
    public enum Compute_DistanceTransform_EventTypes { Processing, Completed }
}
