using UnityEngine;

public class Buttonprevious : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    
    }
    
    // Update is called once per frame
    void Update()
    {
    
    }
    void OnClick()
    {
        CharacterInfoPanel.Instance.PreviousCharacter();

    }
}
