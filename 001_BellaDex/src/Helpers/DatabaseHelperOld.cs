/*
 * Runs SQL against PostgreSQL through Npgsql, creating a fresh connection from the stored
 * connection string in each data method and disposing it when that call ends. The raw methods take
 * finished SQL text. The generic Insert, Update and Delete build their statements by reflection
 * over an entity's public properties, bind the values as named parameters, and turn the
 * affected-row count into a Result<bool>. ExecuteQuery reads rows into a DataTable and then copies
 * columns onto properties with matching names.
 */
using MiroVia;
using BellaDex.Interfaces;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Reflection;

namespace BellaDex.Helpers;

public class DatabaseHelperOld
{

    /// <summary>
    /// Only the constructor assigns this, and CreateConnection reads it, so every connection this
    /// class makes uses the same string.
    /// </summary>
    private string _connectionString = "";

    public DatabaseHelperOld(string connectionString)
    {
        _connectionString = connectionString;
    }

    /// <summary>
    /// Returns a new, unopened connection that the caller owns; each method here wraps it in a
    /// using block so it is disposed on return or on an exception.
    /// </summary>
    public NpgsqlConnection CreateConnection()
    {
        return new NpgsqlConnection(_connectionString);
    }

    public List<T> ExecuteQuery<T>(string query) where T : new()
    {
        using (var connection = CreateConnection())
        {
            // Fill opens a closed connection itself and closes it again afterwards, which is why
            // this method never calls Open.
            var adapter = new NpgsqlDataAdapter(new NpgsqlCommand(query, connection));
            var dataTable = new DataTable();
            adapter.Fill(dataTable); // Fill the DataTable with data from the database

            // Convert DataTable to a list of objects (POCOs)
            return DataTableToList<T>(dataTable);
        }
    }

    /// <summary>
    /// Builds one new T per row. A property is set only when a column has the same name and the
    /// cell is not DBNull; any other property keeps the value from new T(). For example, a row with
    /// Id=5 and Name=NULL sets Id to 5 and leaves Name at its default.
    /// </summary>
    private List<T> DataTableToList<T>(DataTable dataTable) where T : new()
    {
        var list = new List<T>();
        // Read once and reused for every row.
        var properties = typeof(T).GetProperties();

        // A query that returns no rows yields an empty list, not null.
        foreach (DataRow row in dataTable.Rows)
        {
            var item = new T();
            foreach (var prop in properties)
            {
                if (dataTable.Columns.Contains(prop.Name) && row[prop.Name] != DBNull.Value)
                {
                    // ChangeType needs the column value to be convertible to the property type, so
                    // a nullable property such as int? is converted to its underlying type.
                    prop.SetValue(item, Convert.ChangeType(row[prop.Name], Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType));
                }
            }
            list.Add(item);
        }
        return list;
    }



    /// <summary>
    /// Runs the SQL exactly as given and returns the ExecuteNonQuery row count. Update and Delete
    /// below have the same body, so the SQL text decides what happens, not which of the three
    /// methods is called.
    /// </summary>
    public int Insert(string query)
    {
        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);
            connection.Open();
            int result = command.ExecuteNonQuery();
            connection.Close();
            return result;
        }
    }

    public int Update(string query)
    {
        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);
            connection.Open();
            int result = command.ExecuteNonQuery();
            connection.Close();
            return result;
        }
    }

    public int Delete(string query)
    {
        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);
            connection.Open();
            int result = command.ExecuteNonQuery();
            connection.Close();
            return result;
        }
    }

    public Result<bool> Insert<T>(T entity, string tableName) where T : IHasPrimaryKey, new()
    {
        // This is a deferred LINQ query, so the reflection and GetValue calls run again at each of
        // its uses below: both Joins, Any and the foreach.
        var properties = typeof(T).GetProperties()
            .Where(p => Attribute.IsDefined(p, typeof(ColumnAttribute)) && p.CanRead && p.GetValue(entity) != null && p.Name != entity.PrimaryKey);

        var columnNames = string.Join(", ", properties.Select(p => p.Name).ToArray());
        var parameters = string.Join(", ", properties.Select(p => "@" + p.Name).ToArray());

        // If every [Column] property is null or is the key, nothing is sent to the database and a
        // failure is returned.
        if (properties.Any())
        {
            // Construimos la consulta de inserción dinámica
            var query = $"INSERT INTO {tableName} ({columnNames}) VALUES ({parameters})";

            using (var connection = CreateConnection())
            {
                var command = new NpgsqlCommand(query, connection);

                // Asignamos los valores de los parámetros dinámicamente
                foreach (var property in properties)
                {
                    command.Parameters.AddWithValue("@" + property.Name, property.GetValue(entity));
                }

                connection.Open();
                int rowsAffected = command.ExecuteNonQuery();
                connection.Close();

                // A count of 0 becomes a failure, while a database error is not caught here and
                // leaves the method as an exception.
                if (rowsAffected == 0)
                {
                    return Result<bool>.Failure("Failed to insert entity into " + tableName);
                }

                return Result<bool>.Success(true);
            }
        }

        return Result<bool>.Failure("No properties to insert");
    }

    // Método Update dinámico
    public Result<bool> Update<T>(T entity, string tableName, string idColumnName, object idValue) where T : new()
    {
        // Unlike the key-based overload below, this one sets every readable non-null property,
        // whether or not it has [Column], and matches rows by the caller's idColumnName and
        // idValue.
        var properties = typeof(T).GetProperties()
            .Where(p => p.CanRead && p.GetValue(entity) != null);

        // Properties A=1 and B="x" give "A = @A, B = @B"; the row key is bound separately as @Id.
        var setClause = string.Join(", ", properties.Select(p => p.Name + " = @" + p.Name).ToArray());

        var query = $"UPDATE {tableName} SET {setClause} WHERE {idColumnName} = @Id";

        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);

            // Asignamos los valores de los parámetros dinámicamente
            foreach (var property in properties)
            {
                command.Parameters.AddWithValue("@" + property.Name, property.GetValue(entity));
            }

            command.Parameters.AddWithValue("@Id", idValue);

            connection.Open();
            int rowsAffected = command.ExecuteNonQuery();
            connection.Close();

            if (rowsAffected == 0)
            {
                return Result<bool>.Failure("Failed to update entity in " + tableName);
            }

            return Result<bool>.Success(true);
        }
    }

    public Result<bool> Update<T>(T entity, string tableName) where T : IHasPrimaryKey, new()
    {
        var properties = typeof(T).GetProperties()
            .Where(p => Attribute.IsDefined(p,typeof(ColumnAttribute))  && p.CanRead && p.GetValue(entity) != null);

        var setClause = string.Join(", ", properties.Select(p => p.Name + " = @" + p.Name).ToArray());

        var query = $"UPDATE {tableName} SET {setClause} WHERE {entity.PrimaryKey} = @Id";

        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);

            // Asignamos los valores de los parámetros dinámicamente
            foreach (var property in properties)
            {
                command.Parameters.AddWithValue("@" + property.Name, property.GetValue(entity));
            }

            // GetProperty matches the exact public property name. If PrimaryKey names no such
            // property, it returns null and GetValue throws.
            var idValue = typeof(T).GetProperty(entity.PrimaryKey).GetValue(entity);

            command.Parameters.AddWithValue("@Id", idValue);

            connection.Open();
            int rowsAffected = command.ExecuteNonQuery();
            connection.Close();

            if (rowsAffected == 0)
            {
                return Result<bool>.Failure("Failed to update entity in " + tableName);
            }

            return Result<bool>.Success(true);
        }
    }

    // Método Delete dinámico
    public Result<bool> Delete<T>(string tableName, string idColumnName, object idValue) where T : new()
    {
        // Only the key value is a parameter; the table and column names go into the SQL text. If
        // no row has that key, for example id 42 in a table without it, rowsAffected is 0 and a
        // failure is returned.
        var query = $"DELETE FROM {tableName} WHERE {idColumnName} = @Id";

        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);
            command.Parameters.AddWithValue("@Id", idValue);

            connection.Open();
            int rowsAffected = command.ExecuteNonQuery();
            connection.Close();

            if (rowsAffected == 0)
            {
                return Result<bool>.Failure("Failed to delete entity from " + tableName);
            }

            return Result<bool>.Success(true);
        }
    }


    /// <summary>
    /// Gets the key column and value from the entity, as the key-based Update does, so only the key
    /// property needs to hold a value.
    /// </summary>
    public Result<bool> Delete<T>(T entity, string tableName) where T: IHasPrimaryKey, new()
    {
 
        var query = $"DELETE FROM {tableName} WHERE {entity.PrimaryKey} = @Id";

        using (var connection = CreateConnection())
        {
            var command = new NpgsqlCommand(query, connection);
            var idValue = typeof(T).GetProperty(entity.PrimaryKey).GetValue(entity);
            command.Parameters.AddWithValue("@Id", idValue);

            connection.Open();
            int rowsAffected = command.ExecuteNonQuery();
            connection.Close();

            if (rowsAffected == 0)
            {
                return Result<bool>.Failure("Failed to delete entity from " + tableName);
            }

            return Result<bool>.Success(true);
        }
    }
}
