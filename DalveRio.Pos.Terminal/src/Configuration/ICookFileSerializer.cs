using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
	/// <summary>
    /// Interface providing methods for reading and persisting Cook data.
	/// </summary>
    public interface ICookFileSerializer<T>
    {
        /// <summary>
        /// Gets or sets the directory path of where the cook files are located.
        /// </summary>
        string DirectoryPath { get; set; }

        /// <summary>
        /// Gets the base file name of the serialized cook file.
        /// </summary>
        string BaseFileName { get; }

        /// <summary>
        /// Gets the file name of the serialized cook language file.
        /// </summary>
        string LanguageFileName { get; }

        /// <summary>
        /// Persists the cook data and also deletes all the null value Category values in the file.
        /// </summary>
        void Save(T item);

        /// <summary>
        /// Persists the cook data.
        /// </summary>
        void Save(List<T> data);

        /// <summary>
        /// Persists the cook language data. The saved language is the one with the languageSequenceId.c.lang00.
        /// </summary>
        void Save(List<ControlLanguageText> data, int languageSequenceId);

        /// <summary>
        /// Reads the data.
        /// </summary>
        /// <returns></returns>
        List<T> Read();

        /// <summary>
        /// Read the row in cook based on the id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        T Read(int id);
    }
}
