// Stand-in for the game.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ServiceLocator : MonoBehaviour
{
    private static object[] services = { };

    private void Awake()
    {
        services = new object[] { new SaveLoader(), new GlobalSettingsHandler() };
    }

    public static T GetService<T>() { return services.OfType<T>().FirstOrDefault(); }
}

public interface ISaveLoaderService { }

public class SaveLoader : HashSet<string>, ISaveLoaderService { }

public class GlobalSettingsHandler : List<SettingsInstance> { }

public class SettingsInstance
{
    public enum SettingsType { Slider }

    public string name, category;
    public string[] options;
    public int value;
    public event Action<int> OnValueChanged;

    public void ChangeValue(int newValue)
    {
        value = newValue;
        OnValueChanged?.Invoke(newValue);
    }
}

public class SecretUnlock : MonoBehaviour
{
    public Rigidbody m_secretObject;
    public UnityEvent hideEvent = new UnityEvent();

    private void Awake()
    {
        m_secretObject = GetComponentsInChildren<Rigidbody>()[0];
        if (ServiceLocator.GetService<SaveLoader>().Contains(gameObject.name))
        {
            m_secretObject.gameObject.SetActive(false);
            hideEvent.Invoke();
        }
    }

    public void UnlockSecret()
    {
        m_secretObject.gameObject.SetActive(false);
        ServiceLocator.GetService<SaveLoader>().Add(gameObject.name);
    }
}
