/*
 * Reveals a string in a TMP text box one character at a time, waiting typingSpeed seconds after
 * each character.
 */
using System.Collections;
using TMPro;
using UnityEngine;

public class TextController : MonoBehaviour
{
    [SerializeField] private TMP_Text textBox;
    [SerializeField] private float typingSpeed = 0.03f;
    
    private string fullText;
    private Coroutine typingRoutine;
    
    public void SetTypingSpeed(float speed)
    {
        typingSpeed = speed;
    }
    
    public void BeginTyping(string FullText)
    {
        // Stopping the running routine first keeps two coroutines from appending to the same box.
        if (typingRoutine != null)
        {
            StopCoroutine(typingRoutine);   
        }
        
        fullText = FullText;
        textBox.text = "";

        typingRoutine = StartCoroutine(Type());
    }

    private IEnumerator Type()
    {
        for (int i = 0; i < fullText.Length; i++)
        {
            textBox.text += fullText[i];
            // The speed is read on every step, so SetTypingSpeed takes effect partway through a
            // line.
            yield return new WaitForSeconds(typingSpeed);
        }
    }
}
