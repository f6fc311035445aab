// Stand-in (not the asset pack's effect): the old-movie camera filter that src/ only switches on.
using UnityEngine;

public class CameraFilterPack_TV_Old_Movie : MonoBehaviour
{
}
