using UnityEngine;

public class PFX_ProjectilesWeapon : MonoBehaviour
{
    
    public float FireRate = 0.15f; 
    public ParticleSystem[] ParticleSystems;
    
    private bool _isButtonHold;
    private float _time;
    
    void LateUpdate()
    {
	
        // A release is seen wherever the pointer is. When the mouse ray hits no collider, the frame
        // ends here, so aiming, the press and the fire timer all pause.
        if (Input.GetMouseButtonUp(0))
        {
            _isButtonHold = false;
        }
        var rayCastResult = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit);
        if(!rayCastResult)
            return;
        var direction = hit.point - transform.position;
        var rot       = Quaternion.LookRotation(direction);
        transform.rotation = rot;
	
        if (Input.GetMouseButtonDown(0))
        {
            _isButtonHold = true;
        }

        // The timer keeps running while the button is up, so a press after a pause fires on its
        // first frame.
        _time += Time.deltaTime;

        if(!_isButtonHold)
            return;
        if(_time < FireRate)
            return;
        foreach (var ps in ParticleSystems)
        {
            ps.Emit(1);
        }

        _time = 0;
    }
}
