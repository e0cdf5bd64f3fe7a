using UnityEngine;

/// <summary>
/// Receives the GP log calls that JALDELIX.SendGPLog forwards.
/// </summary>
class Analystics
{
    internal void Init()
    {
        if (Application.isEditor)
        {
           
        }
    }


    public void SendLog(string category, string action, string label)
    {
        if (Application.isEditor)
        {
            
        }
        
    }
}
