/*
 * Assigns the LORBEVEX/MachineShader shader to this renderer's material only in the Windows editor
 * or player. It then removes itself, so it acts once, in Start.
 */
using UnityEngine;

public class MachineShader:MonoBehaviour
{
   private Shader shader;
   
   private Transform tr;
   
   
   void Start()
   {
     tr = transform;
     
     shader = Shader.Find("LORBEVEX/MachineShader");
     
     if (Application.platform == RuntimePlatform.WindowsEditor ||  Application.platform == RuntimePlatform.WindowsPlayer)
     {
       tr.GetComponent<Renderer>().material.shader = shader;
           
     }
     
     Destroy(this);
   }
}
