using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A table from Resources: its first line names the columns, its first column is each row's id.
/// </summary>
public class ReadCSV
{
    private List<string> columns = new List<string>();          //表头（列名）
    private Dictionary<int, string[]> rows = new Dictionary<int, string[]>();   //按id存放的每一行

    public void ReadCsv(string name)
    {
        TextAsset table = Resources.Load(name, typeof(TextAsset)) as TextAsset;
        string[] lines = table.text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        columns = new List<string>(lines[0].Split(','));
        rows.Clear();
        for (int i = 1; i < lines.Length; i++)
        {
            string[] cells = lines[i].Split(',');
            rows[int.Parse(cells[0])] = cells;
        }
    }

    // The cell of row id in the column of that name; null where the table has no such row or column.
    public string GetDataByIdAndName(int id, string name)
    {
        int column = columns.IndexOf(name);
        string[] cells;
        if (column < 0 || !rows.TryGetValue(id, out cells) || column >= cells.Length)
        {
            return null;
        }
        return cells[column];
    }
}
