/*
 * Keeps a per-item sales tally: the constructor seeds one zero per day from
 * GameData.SellNumberDay, and SaleTotal re-sums the list on every read, so 2, 0 and 5 give 7.
 */
using System.Collections.Generic;
using UnityEngine;

public class Summary
{
    public int index;
    public int id;

    private int saleTotal;  //周售出总量

    public List<int> sellNumber = new List<int>();

    public Summary()
    {
        for (int i = 0; i < GameData.GetInstance().SellNumberDay; i++)
        {
            sellNumber.Add(0);
        }
    }

    public int SaleTotal
    {
        get
        {
            saleTotal = 0;
            foreach (int data in sellNumber)
            {
                saleTotal += data;
            }
            return saleTotal;
        }
    }
}
