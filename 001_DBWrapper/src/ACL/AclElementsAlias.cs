// The ACL classes name the element types as AclElements.AclDomain and AclElements.AclVerb.
global using AclElements = Velletec.Library.UserAccess.AclElements;
