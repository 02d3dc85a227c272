/*
 * Lets callers that pass a single string, such as inspector-wired events, drive Animator
 * parameters on every animator in the array at once. Each setter splits its argument into a
 * parameter name and a value, converts the value, logs both, and then applies them to each
 * animator. SwapVisibility separately flips a GameObject's active state.
 */
using System;
using System.Globalization;
using UnityEngine;

public class AnimatorController : MonoBehaviour
{
    public Animator[] animators;

    public void SwapVisibility(GameObject obj)
    {
        obj.SetActive(!obj.activeSelf);
    }

    public void SetFloat(string parameter = "key,value")
    {
        // Either a comma or a semicolon separates the name from the value. With no separator,
        // index 1 does not exist and the lookup throws.
        string[] splitString = parameter.Split(new char[] { ',', ';' });

        string paramName = splitString[0];
        // InvariantCulture makes "1.5" parse as 1.5 whatever the system locale is.
        float paramValue = (float)Convert.ToDouble(splitString[1], CultureInfo.InvariantCulture);

        Debug.Log(paramName + " " + paramValue.ToString());

        foreach (var targetanimator in animators)
        {
            targetanimator.SetFloat(paramName, paramValue);
        }
    }

    public void SetInt(string parameter = "key,value")
    {
        string[] splitString = parameter.Split(new char[] { ',', ';' });

        string paramName = splitString[0];
        int paramValue = Convert.ToInt32(splitString[1]);

        Debug.Log(paramName + " " + paramValue.ToString());

        foreach (var targetanimator in animators)
        {
            targetanimator.SetInteger(paramName, paramValue);
        }
    }

    public void SetBool(string parameter = "key,value")
    {
        string[] splitString = parameter.Split(new char[] { ',', ';' });

        string paramName = splitString[0];
        // This accepts "true" or "false" in any letter case. Any other text throws a
        // FormatException.
        bool paramValue = Convert.ToBoolean(splitString[1]);

        Debug.Log(paramName + " " + paramValue.ToString());

        foreach (var targetanimator in animators)
        {
            targetanimator.SetBool(paramName, paramValue);
        }
    }

    public void SetTrigger(string parameter = "key,value")
    {
        // Only the name is used here. Any value after the separator is ignored.
        string[] splitString = parameter.Split(new char[] { ',', ';' });

        string paramName = splitString[0];

        Debug.Log(paramName);

        foreach (var targetanimator in animators)
        {
            targetanimator.SetTrigger(paramName);
        }
    }
}
