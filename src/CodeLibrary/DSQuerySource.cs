/*
 * Stores named SQL queries in the QuerySource table, keyed by Name, and offers static methods to
 * list, read, add, rename, update and delete them. Each method opens its own connection from
 * DbUtils.CreateConnection and passes values as parameters. PrepareQuery wraps a stored query in
 * an sp_executesql batch that first switches to the diagram's Initial Catalog database.
 */
using System;
using LORBEFEN.EntityClasses;
using System.Collections;
using System.Data.SqlClient;
using LORBEFEN.HelperClasses;

namespace LORBEFEN.CodeLibrary
{
	public class DSQuerySource
	{
		private DSQuerySource()
		{
		}
		public static ArrayList GetQuerySources()
		{
			using SqlConnection conn=DbUtils.CreateConnection();
			conn.Open();

			SqlCommand cmd=new SqlCommand("SELECT Name FROM QuerySource",conn);
			SqlDataReader reader=cmd.ExecuteReader();

			ArrayList sources=new ArrayList();

			while (reader.Read())
			{
				sources.Add(reader.GetString(0));
			}

			return sources;
			
		}

		public static string GetQuerySource(string name)
		{
			using SqlConnection conn=DbUtils.CreateConnection();
			conn.Open();

			SqlCommand cmd=new SqlCommand("SELECT Query FROM QuerySource where name =@name",conn);
			cmd.Parameters.AddWithValue("@name",name);
			
			// Returns null when no row matches or the Query value is NULL, because "as string"
			// turns both a missing result and DBNull into null.
			return cmd.ExecuteScalar() as string;
		}

		public static void RenameQuerySource(string oldname, string newname)
		{
			using SqlConnection conn=DbUtils.CreateConnection();
			conn.Open();

			SqlCommand cmd=new SqlCommand("UPDATE QuerySource SET Name=@newname WHERE Name = @oldname",conn);
			cmd.Parameters.AddWithValue("@newname",newname);
			cmd.Parameters.AddWithValue("@oldname",oldname);
			cmd.ExecuteNonQuery();
		}

		public static void AddQuerySource(string name, string query)
		{
			using SqlConnection conn=DbUtils.CreateConnection();
			conn.Open();

			SqlCommand cmd=new SqlCommand("INSERT INTO QuerySource(Name, Query) VALUES(@name, @query)",conn);
			cmd.Parameters.AddWithValue("@name",name);
			cmd.Parameters.AddWithValue("@query",query);
			cmd.ExecuteNonQuery();
		}

		public static void UpdateQuerySource(string name, string query)
		{
			using SqlConnection conn=DbUtils.CreateConnection();
			conn.Open();

			SqlCommand cmd=new SqlCommand("UPDATE QuerySource SET Query=@query WHERE Name = @name",conn);
			cmd.Parameters.AddWithValue("@query",query);
			cmd.Parameters.AddWithValue("@name",name);
			cmd.ExecuteNonQuery();
		}

		public static void DeleteQuerySource(string name)
		{
			using SqlConnection conn=DbUtils.CreateConnection();
			conn.Open();

			SqlCommand cmd=new SqlCommand("DELETE QuerySource WHERE Name = @name",conn);
			cmd.Parameters.AddWithValue("@name",name);
			cmd.ExecuteNonQuery();
		}

		public static string PrepareQuery(string q, DiagramEntity diagram, bool checkOnly)
		{
			// Doubles single quotes because q is embedded in the N'...' literal passed to
			// sp_executesql; for example, 'a' becomes ''a''.
			q=q.Replace("'","''");

			string options="EXECUTE sp_executesql N'USE ["+QuoteDatabaseName(Convert.ToString(diagram.DataSourceValue("Initial Catalog")))+"] ";
			// With FMTONLY ON, SQL Server returns only column metadata, so the query can be
			// checked without returning any rows.
			if (checkOnly) options+=" SET FMTONLY ON "; 

			options+=q+"' ";

			return options;	
		}

		private static string QuoteDatabaseName(string name)
		{
			if (name==null) return "";
			// Doubles ] for the [..] identifier and ' for the enclosing literal; a null name gives
			// USE [].
			return name.Replace("]","]]").Replace("'","''");
		}
	}
}
