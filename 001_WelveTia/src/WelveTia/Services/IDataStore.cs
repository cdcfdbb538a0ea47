/*
 * Generic async store contract to add, update, delete and fetch items, with single items addressed
 * by string id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelveTia.Services
{
    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(string id);
        Task<T> GetItemAsync(string id);
        /// <summary>
        /// What forceRefresh does is left to each implementation.
        /// </summary>
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
