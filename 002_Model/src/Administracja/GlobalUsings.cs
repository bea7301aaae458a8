// DBWrapper.ACL pod nazwą ACL, jak piszą ją pliki modelu po "using DBWrapper;".
global using ACL = DBWrapper.ACL;
// Pamięć podręczna jednostek, którą pliki modelu piszą bez przestrzeni nazw po "using DBWrapper;".
global using JednostkaCache = DBWrapper.CacheManager.JednostkaCache;
