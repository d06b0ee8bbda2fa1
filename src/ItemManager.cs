/*
 * Shows how many items are collected out of the total, in two UI texts updated by Getitem.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemManager : MonoBehaviour
{
    public int TotalItemCount;
    public int Stage;
    public Text Total;
    public Text GotItem;

    void Awake()
    {
        Total.text = "/ " + TotalItemCount.ToString();
    }
   
    public void Getitem(int count)
    {
        GotItem.text = count.ToString();
    }

   
}
