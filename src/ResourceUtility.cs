/*
 * MD5-based file helpers: hashing a string or a file to uppercase hex, recursively copying a
 * directory, and comparing two directory trees. The comparison lists all files under both roots
 * and pairs them by position. FileCompare then judges each pair by equal file name and equal file
 * MD5, and logs any mismatch.
 */
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public static class ResourceUtility
{
    public static string CalculateMD5(string str)
    {
        // Null or empty input returns null rather than a hash; any other string is hashed from its
        // UTF-8 bytes.
        if (string.IsNullOrEmpty(str))
            return null; 

        StringBuilder sb = new StringBuilder();
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" gives two uppercase hex digits per byte, so the 16-byte MD5 becomes 32
                // characters.
                sb.Append(hash[i].ToString("X2"));
            }
        }
        return sb.ToString();
    }

    public static string CalculateFileMD5(string filePath)
    {
        if (!File.Exists(filePath))
        {
            // A missing file logs and returns null; in FileCompare two missing files both give
            // null and so count as matching content.
            Debug.LogError(filePath + " Not Exists!");
            return null;
        }
        using (MD5 md5 = MD5.Create())
        {
            using (Stream stream = File.OpenRead(filePath))
            {
                StringBuilder sb = new StringBuilder();
                byte[] hash = md5.ComputeHash(stream);
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }

    public static bool CompareDirectory(string pathA, string pathB)
    {
        if (!Directory.Exists(pathA) || !Directory.Exists(pathB))
            return false;

        DirectoryInfo dirA = new DirectoryInfo(pathA);
        DirectoryInfo dirB = new DirectoryInfo(pathB);

        // Both trees are listed recursively, and only names and contents are compared, not the
        // subfolder each file sits in.
        IEnumerable<FileInfo> infosA = dirA.GetFiles("*.*", SearchOption.AllDirectories);
        IEnumerable<FileInfo> infosB = dirB.GetFiles("*.*", SearchOption.AllDirectories);

        FileCompare fc = new FileCompare();

        // SequenceEqual pairs files by position, so the trees match only with equal counts and the
        // i-th file of each equal under FileCompare.
        bool isEqual = infosA.SequenceEqual(infosB, fc);
       
        return isEqual;
    }

    public static void CopyDirectory(string sourceDirName, string destDirName, bool copySubDirs = true)
    {
        // Get the subdirectories for the specified directory.
        DirectoryInfo dir = new DirectoryInfo(sourceDirName);
        DirectoryInfo[] dirs = dir.GetDirectories();

        if (!dir.Exists)
        {
            throw new DirectoryNotFoundException(
                "Source directory does not exist or could not be found: "
                + sourceDirName);
        }
        
        // If the destination directory doesn't exist, create it.
        if (!Directory.Exists(destDirName))
        {
            Directory.CreateDirectory(destDirName);
        }

        // Get the files in the directory and copy them to the new location.
        FileInfo[] files = dir.GetFiles();
        foreach (FileInfo file in files)
        {
            string temppath = Path.Combine(destDirName, file.Name);
            // Passing true overwrites files already present at the destination.
            file.CopyTo(temppath, true);
        }

        // If copying subdirectories, copy them and their contents to new location.
        if (copySubDirs)
        {
            foreach (DirectoryInfo subdir in dirs)
            {
                string temppath = Path.Combine(destDirName, subdir.Name);
                // Each subfolder is mirrored by name under the destination and copied the same
                // way, passing copySubDirs down.
                CopyDirectory(subdir.FullName, temppath, copySubDirs);
            }
        }
    }
}

class FileCompare : IEqualityComparer<FileInfo>
{
    public FileCompare() { }

    /// <summary>
    /// Reads both files fully to hash them on every call, so comparing large trees costs a full
    /// read of each file.
    /// </summary>
    public bool Equals(FileInfo f1, FileInfo f2)
    {
        string fileMd5_1 = ResourceUtility.CalculateFileMD5(f1.FullName);
        string fileMd5_2 = ResourceUtility.CalculateFileMD5(f2.FullName);

        bool isEqual = (f1.Name == f2.Name &&
                        fileMd5_1 == fileMd5_2);
        if (!isEqual)
        {
            Debug.Log("Diff: " + f1.FullName + "\n" + f2.FullName);
            Debug.Log("F1 MD5: " + fileMd5_1);
            Debug.Log("F2 MD5: " + fileMd5_2);
        }

        return isEqual;
    }

    public int GetHashCode(FileInfo fi)
    {
        // Files that Equals accepts share name and content, hence length, so they always get the
        // same hash code.
        string s = string.Format("{0}{1}", fi.Name, fi.Length);
        return s.GetHashCode();
    }
}
