using System.Runtime.CompilerServices;

// 测试直接调用各版本安装类（internal）
[assembly: InternalsVisibleTo("Backend.Tests")]
