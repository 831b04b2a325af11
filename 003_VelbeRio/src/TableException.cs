/*
 * Exception for format errors in custom table files; ErrorReader builds the message with
 * string.Format and returns the exception instead of throwing it.
 */
using System.IO;
using System.Resources;
namespace VelbeRio.Table
{
/// <summary>
///  读取自定义配置格式的异常时抛出的异常类
///  功能：可以像读取Xml格式档案一样，如果档案格式有读取上的问题，就会抛出这个自定义异常
/// </summary>
public sealed class TableException : IOException {
		internal TableException(string message) :base(message){
		}
		internal static TableException ErrorReader(string fort,params object[] args) {
			string message = string.Format(fort,args);
			return new TableException(message);
		}
}
}
