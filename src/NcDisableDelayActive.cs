using UnityEngine;

public class NcDisableDelayActive : MonoBehaviour
{

} // end of class NcDisableDelayActive
