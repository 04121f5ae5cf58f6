using FishNet.Connection;
using FishNet.Object;
using UnityEngine;

public class CameraSwitch : MonoBehaviour
{
    [SerializeField] GameObject cam1;
    [SerializeField] GameObject cam2;
    
    void Start()
    {
        // Check how many clients have joined and then switch camera properly.
        if(MainMenuManager.GetLobbyCount() == 1 ){
            cam1.SetActive(true);
        }else{
            cam2.SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
