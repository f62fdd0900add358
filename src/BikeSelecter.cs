/*
 * On start, recolours one material slot on each of four bike renderers with the material from
 * _differentMaterisl at the index GameManager.Instance.SelectedVehicle.
 */
using UnityEngine;
using Z;

public class BikeSelecter : MonoBehaviour
{
    public MeshRenderer mainFrame, pendulum, fronttyre, backtyre;
    public Material[] _differentMaterisl;
    private void Start()
    {
        // The array is edited and then assigned back, because changing the array that Unity's
        // materials property returns does not update the renderer.
        Material[] temp=mainFrame.materials;
        // SelectedVehicle must be a valid index into _differentMaterisl.
        temp[2] = _differentMaterisl[GameManager.Instance.SelectedVehicle];
        mainFrame.materials = temp;
        
        Material[] temp1 = pendulum.materials;
        // The frame uses slot 2, while the pendulum and tyres use slot 1.
        temp1[1] = _differentMaterisl[GameManager.Instance.SelectedVehicle];
        pendulum.materials = temp1;
        
        Material[] temp2 = fronttyre.materials;
        temp2[1] = _differentMaterisl[GameManager.Instance.SelectedVehicle];
        fronttyre.materials = temp2;
        
        Material[] temp3 = backtyre.materials;
        temp3[1] = _differentMaterisl[GameManager.Instance.SelectedVehicle];
        backtyre.materials = temp3; 
        }
}
