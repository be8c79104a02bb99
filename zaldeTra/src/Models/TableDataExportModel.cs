/*
 * Bundles what a table export needs: target path, title, rows as a DataView, and progress
 * reporting.
 */
using System;
using System.Data;

namespace zaldeTra.Models 
{
	public class TableDataExportModel
	{
		public string Path { get; set; }
		public string Title { get; set; }
		public DataView DataView { get; set; }
		public IProgress<int> ProgressCounter { get; set; }
	}
}
