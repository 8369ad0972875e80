/*
 * Stores and reads report file bodies as binary blobs in table TEmobiTempReport, keyed by the
 * ReportFile name or by ID. Each method creates its own DWDBHelper, builds a parameterised
 * command, runs it and disposes the helper in finally, so no helper lives between calls.
 * SerializeToDB and DeleteFileInDB first query by name and then choose the statement to run.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;

using Ufida.T.EAP.Data;
namespace Ufida.T.EAP.AopBase.Melverel.Aop.Imp
{
	public class ReportFile
	{
		/// <summary>
		/// Upserts by name. When the lookup Query returns 0, a row is inserted with its ID taken
		/// from sequence_TEmobiTempReport; otherwise the body of the matching rows is replaced.
		/// Returns ExecNonQuery's result, and ToArray stores the whole stream buffer whatever the
		/// stream position.
		/// </summary>
		public int SerializeToDB(string fileName, MemoryStream stream)
		{
			DWDBHelper dwdbHelper = new DWDBHelper();
			int num = 0;
			try
			{
				using (dwdbHelper.CreateCommand($"select * from TEmobiTempReport where ReportFile = {dwdbHelper.SetParam("name", DbType.String, fileName)}"))
				{
					if (dwdbHelper.Query() == 0)
					{
						dwdbHelper.CreateCommand($"Insert into TEmobiTempReport(ID,Reportbody,ReportFile) values(next value for dbo.sequence_TEmobiTempReport,{dwdbHelper.SetParam("content", DbType.Object, stream.ToArray())},{dwdbHelper.SetParam("name", DbType.String, fileName)})");
					}
					else
					{
						dwdbHelper.CreateCommand($"Update TEmobiTempReport Set Reportbody = {dwdbHelper.SetParam("content", DbType.Object, stream.ToArray())} where ReportFile = {dwdbHelper.SetParam("name", DbType.String, fileName)}");
					}
					num = dwdbHelper.ExecNonQuery();
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
			return num;
		}

		/// <summary>
		/// Returns null when ReadSave finds no row; otherwise it wraps the stored Reportbody bytes
		/// in a new stream at position 0.
		/// </summary>
		public MemoryStream DeSerializeFromDB(string fileName)
		{
			DWDBHelper dwdbHelper = new DWDBHelper();
			try
			{
				using (dwdbHelper.CreateCommand($"select Reportbody from TEmobiTempReport where ReportFile = {dwdbHelper.SetParam("name", DbType.String, fileName)}"))
				{
					dwdbHelper.Query();
					if (dwdbHelper.ReadSave() > 0)
					{
					    dwdbHelper.GetValue("Reportbody", out object value);
						// A value that is not a byte array becomes null through the as-cast, and
						// the MemoryStream constructor then throws ArgumentNullException.
						return new MemoryStream(value as byte[]);
					}
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
			return null;
		}

		/// <summary>
		/// Same as DeSerializeFromDB but looked up by ID; the direct cast throws
		/// InvalidCastException for a value that is not a byte array.
		/// </summary>
		public MemoryStream DeSerializeFromDBById(int id)
		{
			DWDBHelper dwdbHelper = new DWDBHelper();
			try
			{
				using (dwdbHelper.CreateCommand($"select Reportbody from TEmobiTempReport where ID = {dwdbHelper.SetParam("id", DbType.Int32, id)}"))
				{
					dwdbHelper.Query();
					if (dwdbHelper.ReadSave() > 0)
					{
					    dwdbHelper.GetValue("Reportbody", out object value);
						return new MemoryStream((byte[])value);
					}
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
			return null;
		}

		/// <summary>
		/// True only when the name lookup's Query result is above zero.
		/// </summary>
		public bool FileExistsInDB(string fileName)
		{
			bool result = false;
			DWDBHelper dwdbHelper = new DWDBHelper();
			try
			{
				using (dwdbHelper.CreateCommand($"select * from TEmobiTempReport where ReportFile = {dwdbHelper.SetParam("name", DbType.String, fileName)}"))
				{
					if (dwdbHelper.Query() > 0)
					{
						result = true;
					}
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
			return result;
		}

		/// <summary>
		/// Turns AutoSubmit off, deletes the rows for the name only if the lookup finds any, and
		/// then calls Submit in either case.
		/// </summary>
		public void DeleteFileInDB(string fileName)
		{
			DWDBHelper dwdbHelper = new DWDBHelper();
			try
			{
				bool autoSubmit = dwdbHelper.AutoSubmit;
				if (autoSubmit)
				{
					dwdbHelper.AutoSubmit = false;
				}
				using (dwdbHelper.CreateCommand($"select * from TEmobiTempReport where ReportFile = {dwdbHelper.SetParam("name", DbType.String, fileName)}"))
				{
					if (dwdbHelper.Query() > 0)
					{
						dwdbHelper.CreateCommand($"delete from TEmobiTempReport where ReportFile = {dwdbHelper.SetParam("name", DbType.String, fileName)}");
						dwdbHelper.ExecNonQuery();
					}
					dwdbHelper.Submit();
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
		}
	}
}
